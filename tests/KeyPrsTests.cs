/*
 * Runs KeyPrs in a tmux pane, types keys into it and checks the exit code and screen.
 */
using Xunit;

public class KeyPrsTests
{
    [Fact]
    public void NoArgumentsPrintsTheHelp()
    {
        var (code, output) = Programs.Start("KeyPrs");
        Assert.Equal(0, code);
        Assert.Contains("KeyPrs /p [PassWord]", output);
    }

    /// <summary>
    /// Unlisted keys are passed over and case counts: x then c against "abc" exits 2, c's
    /// zero-based place, and A against "aA" exits 1.
    /// </summary>
    [Theory]
    [InlineData("abc", "x", "c", 2)]
    [InlineData("aA", "A", "a", 1)]
    public void ExitsWithTheIndexOfTheFirstListedKey(string keys, string first, string second, int index)
    {
        using var terminal = new Terminal("KeyPrs " + keys);
        terminal.Type(first, second);
        Assert.Equal(index, terminal.Code);
    }

    /// <summary>
    /// BSpace takes back both the x and its asterisk, and a case mismatch exits 1.
    /// </summary>
    [Theory]
    [InlineData("s3cret", 0)]
    [InlineData("s3creT", 1)]
    [InlineData("s3crx BSpace et", 0)]
    public void PasswordIsMaskedAndChecked(string typed, int code)
    {
        using var terminal = new Terminal("KeyPrs /p s3cret");
        terminal.Type([.. typed.Split(' '), "Enter"]);
        Assert.Equal(code, terminal.Code);
        Assert.Equal("******", terminal.Screen);
    }

    [Fact]
    public void TwoArgumentsWithoutSlashP() => Assert.Equal(1, Programs.Start("KeyPrs", "/q", "s3cret").Code);
}
