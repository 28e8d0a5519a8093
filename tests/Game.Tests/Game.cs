using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game keeps static state for the life of the process, as on a phone: every test shares one
/// booted game, and each sets up the state it needs.
/// </summary>
[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<GameFixture> { }

public class GameFixture
{
    public static readonly string SaveFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    public GameFixture()
    {
        // The same draws on every run, so a test's outcome does not hang on chance.
        UnityEngine.Random.InitState(1);
        Host.Start(SaveFolder);
    }
}

public static class Play
{
    /// <summary>Goes back to the town as the game does ("GoToTown"), and lets it load.</summary>
    public static void ToTown()
    {
        JEventHandler.HandleEvent("GoToTown");
        Run("wait 0.5");
    }

    /// <summary>Runs the command lines as typed on standard input and returns what they printed.</summary>
    public static string Run(params string[] lines)
    {
        var output = new StringWriter();
        Host.Out = output;
        foreach (string line in lines) Host.Execute(line);
        Host.Out = Console.Out;
        return output.ToString();
    }

    /// <summary>Runs the command lines and returns the errors the game logged meanwhile.</summary>
    public static string Errors(params string[] lines)
    {
        var errors = new StringWriter();
        TextWriter was = Console.Error;
        Console.SetError(errors);
        try { Run(lines); }
        finally { Console.SetError(was); }
        return errors.ToString();
    }
}
