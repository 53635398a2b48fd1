using System;
using System.IO;
using PS3ReCon;
using Xunit;

public class PluginTests
{
    // Each test runs in a fresh folder, where the stand-in's windows are files.
    public PluginTests()
    {
        // The current directory is process-wide, so relative window names in each test resolve
        // inside this folder.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
    }

    [Fact]
    public void GetCodesListsEachCodeBeforeItsLabel()
    {
        string[] expected = {
            "40044", "(Winamp) Previous track button", "40048", "(Winamp) Next track button",
            "40045", "(Winamp) Play button", "40046", "(Winamp) Pause/Unpause button",
            "40047", "(Winamp) Stop button", "40148", "(Winamp) Fast-forward 5 seconds",
            "40144", "(Winamp) Fast-rewind 5 seconds", "40001", "(Winamp) Close",
            "40058", "(Winamp) Raise volume by 1%", "40059", "(Winamp) Lower volume by 1%",
        };
        // One flat array alternates codes and labels, with each code at an even index.
        Assert.Equal(expected, Plugin.GetCodes());
    }

    [Fact]
    public void SendCodeSendsWmCommandToTheWindow()
    {
        File.WriteAllText("Winamp v1.x", "");
        Plugin.SendCode(new object[] { "40045" });
        // An int code is written the same as its string form.
        Plugin.SendCode(new object[] { 40048 });
        // 0x111 is WM_COMMAND, with the code as wParam and 0 as lParam. Each send appends one
        // line.
        Assert.Equal("0x111 40045 0\n0x111 40048 0\n", File.ReadAllText("Winamp v1.x"));
    }

    [Fact]
    public void SendCodeWithNoWindowSendsNothing()
    {
        Plugin.SendCode(new object[] { "40045" });
        // With no window present, sending neither throws nor creates one.
        Assert.False(File.Exists("Winamp v1.x"));
    }

    [Fact]
    public void SendCodeThrowsOnAMissingOrNonNumericCode()
    {
        Assert.Throws<IndexOutOfRangeException>(() => Plugin.SendCode(new object[0]));
        Assert.Throws<FormatException>(() => Plugin.SendCode(new object[] { "play" }));
    }
}
