/*
 * Runs CSty command lines in a tmux pane and checks what the program reports. Most answers come
 * back as the exit code, which Terminal reads from the status of the shell line's last command;
 * the cursor's visibility is read from tmux's own view of the pane.
 */
using Xunit;

public class CStyTests
{
    /// <summary>
    /// With commands joined by semicolons only the last one's status comes back, so the earlier
    /// commands serve only to set up state.
    /// </summary>
    static int Code(string line, string consoleState = null)
    {
        using var terminal = new Terminal(line, consoleState);
        return terminal.Code;
    }

    [Fact]
    public void NoArgumentsPrintsTheHelp() => Assert.Contains("/sbf n m  Set the Height,Width of the Buffer as n,m", Programs.Start("CSty").Output);

    [Theory]
    [InlineData("CSty /chide", "0")]
    [InlineData("CSty /chide; CSty /cshow", "1")]
    public void HidesAndShowsTheCursor(string line, string cursorFlag)
    {
        using var terminal = new Terminal(line);
        Assert.Equal(0, terminal.Code);
        Assert.Equal(cursorFlag, terminal.Tmux("display", "-p", "#{cursor_flag}"));
    }

    /// <summary>
    /// With &amp;&amp; a failing first command ends the line with its own nonzero status, so 0
    /// means both commands succeeded.
    /// </summary>
    [Fact]
    public void DisablesAndEnablesCtrlC() => Assert.Equal(0, Code("CSty /disc && CSty /enac"));

    /// <summary>
    /// The largest height and width, 30 and 100, match the 100x30 pane. The values 10 and 6 are 7+3
    /// and 4+2, so /scpb and /sbcp move the cursor from where /scp left it, and the terminal keeps
    /// that position between runs.
    /// </summary>
    [Theory]
    [InlineData("CSty /glh", 30)]
    [InlineData("CSty /glw", 100)]
    [InlineData("CSty /scp 7 4; CSty /curl", 7)]
    [InlineData("CSty /scp 7 4; CSty /curt", 4)]
    [InlineData("CSty /scp 7 4; CSty /scpb 3 2; CSty /curl", 10)]
    [InlineData("CSty /scp 7 4; CSty /sbcp 3 2; CSty /curt", 6)]
    public void AnswersThroughItsExitCode(string line, int code) => Assert.Equal(code, Code(line));

    // The Windows console's own state, kept by stubs/Console.cs in CSty.console in TMPDIR.
    [Theory]
    [InlineData("CSty /gnl", null, 1)]
    [InlineData("CSty /gnl", "NumberLock=True", 0)]
    [InlineData("CSty /gcl", null, 1)]
    [InlineData("CSty /gcl", "CapsLock=True", 0)]
    [InlineData("CSty /curs", null, 25)]
    [InlineData("CSty /scs 50; CSty /curs", null, 50)]
    [InlineData("CSty /gbh", null, 30)]
    [InlineData("CSty /sbf 200 120; CSty /gbh", null, 200)]
    [InlineData("CSty /sbf 200 120; CSty /gbw", null, 120)]
    public void KeepsTheConsoleState(string line, string consoleState, int code) => Assert.Equal(code, Code(line, consoleState));

    [Fact]
    public void FourArgumentsExitWithTwo() => Assert.Equal(2, Programs.Start("CSty", "/scp", "1", "2", "3").Code);
}
