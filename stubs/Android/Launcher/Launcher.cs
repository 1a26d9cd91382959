// Stands in for the phone's launcher and the user's fingers: starts the Device on the app, prints
// the screen, then runs one command a line from standard input until "quit" or the end.
using System;
using System.IO;

static class Launcher
{
    static void Main(string[] args)
    {
        var folder = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SYRODOR_DEVICE_DIR") ?? Path.Combine(Directory.GetCurrentDirectory(), ".device");
        // The app's own console output goes to standard error, as it goes to the log on a phone.
        var screen = Console.Out;
        Console.SetOut(Console.Error);
        var device = new Android.Device(typeof(Syrodor.SyrodorApplication).Assembly, folder);
        device.Start();
        screen.WriteLine(device.Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            screen.WriteLine("> " + line);
            var output = device.Run(line);
            if (output.Length > 0) screen.WriteLine(output);
            if (line.Trim() == "quit" || device.Finished) break;
        }
        device.Quit();
    }
}
