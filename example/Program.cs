using System;
using System.IO;

/// <summary>
/// The program's start: boots the game, then runs the commands read on standard input. Saved data
/// goes to the folder given as the first argument, else GAME_SAVE_DIR, else ./save.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string save = args.Length > 0 ? args[0]
            : Environment.GetEnvironmentVariable("GAME_SAVE_DIR") ?? Path.Combine(Directory.GetCurrentDirectory(), "save");
        Host.Start(save);
        Host.Run(Console.In);
    }
}
