/*
 * Replays the README's sample session through the command interpreter and checks that the printed
 * screen ends on the level-complete panel.
 */
using System;
using System.IO;
using System.Linq;
using Example;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void TheReadmesSampleSessionEndsOnLevelCompleted()
    {
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "README.md"))) dir = Path.GetDirectoryName(dir);
        string readme = File.ReadAllText(Path.Combine(dir, "README.md"));
        // Takes the first fenced block after the sample-session heading.
        string session = readme.Split("### A sample session")[1].Split("```")[1];
        Commands.Execute("load 0");
        string screen = string.Concat(session.Split('\n').Select(Commands.Execute));
        Assert.Contains("Label 440,200 400x80 \" Level Completed \"", screen);
        Assert.Contains("\"Your score is : 200\"", screen);
        Assert.Contains("Button 660,520 180x70 \" Next \"", screen);
    }
}
