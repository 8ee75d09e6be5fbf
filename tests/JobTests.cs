/*
 * Runs each script in the example host as a child dotnet process, pipes it commands and checks
 * what it prints. Play sends one command per '|' segment and closes input to end the host's read
 * loop; the theories compare the joined output with an expected string, while the two facts read
 * printed values to check timings and counts.
 */
using System.Diagnostics;
using Xunit;

public class JobTests
{
    // Types input's lines, split at '|', into the start; returns the lines printed, "PATH = VALUE" as VALUE.
    static string[] Play(string script, string input)
    {
        // The relative example.dll path resolves in the test's output folder, where the host must
        // sit.
        var start = new ProcessStartInfo("dotnet", $"example.dll {script}") { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardInput = true, RedirectStandardOutput = true };
        using var process = Process.Start(start);
        process.StandardInput.Write(input.Replace('|', '\n'));
        process.StandardInput.Close();
        // A scene line has no " = " and stays whole.
        return process.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(line => line.Split(" = ").Last()).ToArray();
    }

    [Theory]
    [InlineData("BrokenGlass", "show Shatter.isPlaying|show Break.isPlaying|hit Enemy|show Glass.activeSelf|hit Player|show Glass.activeSelf|show Shatter.isPlaying|show Break.isPlaying", "False|False|True|False|True|True")]
    [InlineData("ClickTimer", "set realTimer 3|frame 0.75|show textTimer.text|frame 1|show textTimer.text|frame 1.25", "2|1|scene 4")]
    [InlineData("MouseEnd", "hover", "scene 5")]
    [InlineData("MouseOutside", "hover", "scene 3")]
    [InlineData("SpamClick", "set realClicker 98|click|frame 0.1|show textClicker.text|click|show realClicker|frame 0.1", "99|100|scene 7")]
    [InlineData("Timer", "set realTimer 1.5|key A|frame 0.25|set colorMod 2|key A|frame 0.25|show textTimer.text|frame 1", "1|scene 0")]
    [InlineData("Timer", "set realTimer 9|set colorMod 3|frame 0.25|key A|frame 0.25", "scene 0")]
    [InlineData("halfAChance", "set realLives 3|set realChance 5|frame 0.1|show textChance.text|show textLives.text", "scene 9|5|3")]
    [InlineData("halfAChance", "frame 0.1", "scene 7")]
    [InlineData("playerMovement", "set speed 2|axis Vertical 1|frame 0.5|show transform.position|show run|axis Vertical 0|axis Horizontal -1|frame 0.5|show transform.position|axis Horizontal 0|frame 0.5|show run", "(0, 0, 1)|[run, True]|(-1, 0, 1)|[run, False]")]
    [InlineData("playerMovement", "set jump 0,1,0|hit ground ground 0,-0.6,0|key Space|frame 0.1|show rb.velocity|hit ground ground 0,-0.4,0|hit wall|key Space|frame 0.1|show rb.velocity", "(0, 0, 0)|(0, 10, 0)")]
    [InlineData("sceneSwitch", "hit Player|set SceneNumber 4|click|hit endLine|hit endGround|hit end", "scene 4|scene 3|scene 9|scene 11")]
    public void PlaysTheJob(string script, string input, string printed) => Assert.Equal(printed, string.Join("|", Play(script, input)));

    [Fact]
    public void TimerLightTurnsYellowRedGreen()
    {
        var colorMod = Play("Timer", "set realTimer 100|" + string.Concat(Enumerable.Repeat("frame 0.25|show colorMod|", 48)));
        // Green is searched only from red on, so an earlier 1 is not counted.
        int yellow = Array.IndexOf(colorMod, "2"), red = Array.IndexOf(colorMod, "3"), green = Array.IndexOf(colorMod, "1", red);
        // Index k is printed after k + 1 frames, so the first 2 must come after 4 to 20 frames,
        // that is 1 to 5 seconds.
        Assert.InRange(yellow + 1, 4, 20);
        // Red must follow the first yellow by exactly two frames, 0.5 seconds.
        Assert.Equal(yellow + 2, red);
        Assert.InRange(green - red, 4, 20);
    }

    [Fact]
    public void HalfAChanceCountsEachGuess()
    {
        // Ten pairs of clicks, guessing 1 then 2, make 20 guesses.
        var shown = Play("halfAChance", "set realLives 40|" + string.Concat(Enumerable.Repeat("click 1|click 2|", 10)) + "frame 0.1|show textChance.text|show textLives.text");
        // Lives lost from 40 count the wrong guesses, e.g. 31 left gives 9.
        int right = int.Parse(shown[^2]), wrong = 40 - int.Parse(shown[^1]);
        Assert.Equal(20, right + wrong);
        Assert.True(right > 0 && wrong > 0);
    }
}
