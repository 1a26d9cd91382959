using Android;
using SQLite;
using Syrodor.Server;

namespace Syrodor.Tests;

/// <summary>
/// Runs the app on a fresh device, pointed at the server replacement (started once, on loopback)
/// or at a closed port when there is no server.
/// </summary>
public static class Phone
{
    static readonly Lazy<string> server = new(() =>
    {
        var app = ServerApp.Build(new[] { "--urls", "http://127.0.0.1:0" });
        app.StartAsync().GetAwaiter().GetResult();
        return app.Urls.First();
    });

    public static string ServerUrl => server.Value;

    /// <summary>Points the app's three base addresses at the server, or at a closed port.</summary>
    public static void UseServer(bool up)
    {
        foreach (var name in new[] { "SYRODOR_API_URL", "SYRODOR_CONTENT_URL", "SYRODOR_VIDEO_URL" })
            Environment.SetEnvironmentVariable(name, up ? ServerUrl : "http://127.0.0.1:1");
    }

    public static Device Start(bool withServer = true, string folder = null)
    {
        UseServer(withServer);
        Device.Current?.Quit();
        var device = new Device(typeof(SyrodorApplication).Assembly, folder ?? Directory.CreateTempSubdirectory("phone").FullName);
        device.Start();
        return device;
    }

    /// <summary>Runs the commands and answers the screen after them.</summary>
    public static string Do(this Device device, params string[] commands)
    {
        foreach (var command in commands)
        {
            var output = device.Run(command);
            if (output.StartsWith("error")) throw new InvalidOperationException(command + ": " + output);
        }
        return device.Screen();
    }

    public static SQLiteConnection Database(this Device device) =>
        new SQLiteConnection(Path.Combine(device.DataFolder, "Documents", "databases", "syrodor-3.db"));
}
