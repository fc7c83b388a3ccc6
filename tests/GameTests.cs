/*
 * Starts the built game as a child process, with key=value preferences as arguments and
 * newline-separated steps on standard input, then checks the printed output. The last test instead
 * drives a Rotator component in-process against the stub engine.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Play(string preferences, string steps)
    {
        Process game = Process.Start(new ProcessStartInfo("dotnet", "Game.dll " + preferences)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        });
        game.StandardInput.Write(steps);
        // Closing stdin makes the game's ReadLine return null and end its loop. Without this,
        // ReadToEnd would wait forever.
        game.StandardInput.Close();
        string output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        return output;
    }

    [Theory]
    [InlineData("", "(0.14, 0.00, -0.07)")]
    [InlineData("gameMode=1", "(0.20, 0.00, -0.10)")]
    [InlineData("gameMode=2", "(0.08, 0.00, -0.04)")]
    [InlineData("gameMode=9", "(0.14, 0.00, -0.07)")]
    public void JoystickPushesTheBallAtTheModesSpeed(string preferences, string velocity)
    {
        // A single move step is given. The expected velocity differs by mode, and gameMode=9 is
        // expected to match the default mode's speed.
        Assert.Contains("moving " + velocity, Play(preferences, "move 1 -0.5"));
    }

    [Fact]
    public void EveryFifthPickupRaisesTheLevel()
    {
        // After four picks the score is 4 with one pickup left. The fifth pick gives five new
        // pickups, lifts the ball to y 1.30 and builds AllLevels[1], whose [x, z] heights flatten
        // to 1 0 1 0 0 0 1 0 1.
        string output = Play("", "pick\npick\npick\npick\npick");
        Assert.Contains("Sound: pick\nScore: 4, 1 pickups", output);
        Assert.Contains("Google Play: ACHIEVEMENT_FIRST_LEVEL_ID_PLACEHOLDER = 100", output);
        Assert.Contains("Sound: level up\nScore: 5, 5 pickups, ball at (0.00, 1.30, 0.00)", output);
        Assert.Contains("ground 1 0 1 0 0 0 1 0 1", output);
        // With soundFX=0, a pick must print no Sound line.
        Assert.DoesNotContain("Sound", Play("soundFX=0", "pick"));
    }

    [Fact]
    public void FallingOffEndsTheGameAndKeepsTheHighScore()
    {
        // The score reaches 2 and beats the saved 1. The score must be reported exactly once, even
        // though the ball falls twice.
        string output = Play("highestScore=1", "pick\npick\nfall\ncontinue\nfall\nrestart");
        Assert.Contains("LEADERBOARD_ID_PLACEHOLDER = 2", output);
        Assert.Single(Regex.Matches(output, "LEADERBOARD_ID"));
        Assert.Contains("GAME OVER\nscore: 2\nHigh Score: 2", output);
        Assert.Contains("ball at (0.00, 1.30, 0.00) moving (0.00, 0.00, 0.00), ground 0 0 0 0 0 0 0 0 0\nScore", output);
        Assert.Contains("Score: 0, 5 pickups, ball at (0.00, 2.00, 0.00) moving (0.00, 0.00, 0.00), ground 0 0 0 0 0 0 0 0 0", output);
        // A saved high score of 3 is reported when a game ends with a score of 0.
        Assert.Contains("= 3", Play("highestScore=3", "fall"));
    }

    [Fact]
    public void PickupsSpinAndBob()
    {
        GameObject pickup = new GameObject();
        pickup.AddComponent<Rotator>();
        // No game loop runs in-process, so the shared static clock is set by hand before Update.
        Time.time = 0.5f;
        pickup.SendMessage("Update");
        Assert.Equal("(0.00, 1.00, 0.00)", pickup.transform.position.ToString());
        Assert.Equal("(0.30, 0.60, 0.80)", pickup.transform.eulerAngles.ToString());
    }
}
