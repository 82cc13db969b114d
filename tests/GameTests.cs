/*
 * Each test runs the built example as its own process, types command lines into it, and checks the
 * lines it prints. Run closes standard input after writing so that the example's read loop ends
 * and the process exits. Most commands print a state line, which lists every active object and
 * ends with a space; a sound printed during that command's frame comes just before it. Assertions
 * therefore pick lines by position, counting from the end when the number of lines before them can
 * vary.
 */
using System;
using System.Diagnostics;
using Xunit;

public class GameTests
{
    // Runs the built example with the typed lines as its input; returns the lines it prints.
    static string[] Run(params string[] lines)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "Example.dll");
        start.WorkingDirectory = AppContext.BaseDirectory;
        start.RedirectStandardInput = start.RedirectStandardOutput = true;
        Process example = Process.Start(start);
        // Lines are joined with newlines and no trailing one; ReadLine still returns the last line
        // before input ends.
        example.StandardInput.Write(string.Join("\n", lines));
        // Without closing, the example's ReadLine would never return null and ReadToEnd below
        // would wait forever.
        example.StandardInput.Close();
        // Empty entries are dropped, so indexes count only printed lines that have text.
        return example.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void GoldButtonsAddGoldAndPlayTheClick()
    {
        string[] output = Run("1", "1", "2");
        Assert.Equal(3, Array.FindAll(output, l => l == "Sound: click").Length);
        // Here the test expects the sixth printed line to be the state after the third press.
        Assert.Contains("Player1=\" 2\" Player2=\" 1\"", output[5]);
    }

    [Fact]
    public void SkillsTakeGoldFromThePlayerAndCoolDown()
    {
        string[] output = Run("skill 1", "skill 1", "wait 5", "skill 1", "skill 2", "wait 5", "skill 2");
        Assert.Contains("Player2=\" -35\" Canvas Skill1=1", output[0]);
        Assert.Contains("Player2=\" -35\"", output[1]);
        Assert.Contains("Player1=\" 0\" Player2=\" -70\"", output[3]);
        Assert.Contains("Player1=\" -10\"", output[6]);
    }

    [Theory]
    [InlineData("1", "Player 1 Win")]
    [InlineData("2", "Player 2 Win")]
    [InlineData("wait 0", "Match Draw")]
    public void RoundEndsOnceWithTheResult(string press, string result)
    {
        // With "wait 0" no frame runs for the first command, so only the waits move time; "Time"
        // reads 1 four lines from the end.
        string[] output = Run(press, "wait 59", "wait 2", "wait 2");
        Assert.EndsWith("Time=\"1\" ", output[output.Length - 4]);
        // The glory sound must print once, even though two more waits run after the round's end.
        Assert.Single(output, l => l == "Sound: glory");
        Assert.EndsWith("Win=\"" + result + "\" Retry ", output[output.Length - 1]);
    }

    [Fact]
    public void GotoStartsANewRoundAndRefusesALevelNotInTheBuild()
    {
        string[] output = Run("1", "goto Nope", "goto Game");
        // "goto Nope" prints the refusal, then its own state line, which still shows the earlier
        // gold.
        Assert.Equal("Level Nope is not in the build", output[2]);
        Assert.Contains("Player1=\" 1\"", output[3]);
        Assert.Contains("Player1=\" 0\"", output[4]);
        Assert.EndsWith("Time=\"60\" ", output[4]);
    }

    [Fact]
    public void MusicObjectIsKeptAcrossALevelLoad()
    {
        string[] output = Run("goto Game", "1");
        Assert.StartsWith("Music ", output[0]);
        Assert.Equal("Sound: click", output[1]);
    }

    [Fact]
    public void PlayGoldPlaysTheClickAndAnotherNameNothing()
    {
        string[] output = Run("play gold", "play other");
        Assert.Equal("Sound: click", output[0]);
        // "play other" adds only its state line, so three lines in all means it printed no sound.
        Assert.Equal(3, output.Length);
    }
}
