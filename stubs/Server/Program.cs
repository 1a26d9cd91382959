// Stand-in for the board's web services, its content site and the video feed: starts the local server.
Syrodor.Server.ServerApp.Build(args).Run();
