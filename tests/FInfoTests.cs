/*
 * Writes a three-line file for each test and checks FInfo's standard output for each option, from
 * file times and contents to line and byte counts and argument errors.
 */
using System;
using System.IO;
using Xunit;

public class FInfoTests : IDisposable
{
    /// <summary>
    /// The expected 14 bytes are "one\n" and "two\n" at four bytes each plus "three\n" at six.
    /// </summary>
    const string Text = "one\ntwo\nthree\n";
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own file, written by the
    /// constructor and deleted by Dispose.
    /// </summary>
    readonly string file = Path.GetTempFileName();

    public FInfoTests() => File.WriteAllText(file, Text);

    public void Dispose() => File.Delete(file);

    static string Output(params string[] args) => Programs.Start("FInfo", args).Output;

    [Fact]
    public void NoArgumentsPrintsTheBanner() => Assert.Equal("FInfo Command Tool, Made By Jordan Hale\n", Output());

    [Fact]
    public void HelpListsTheOptions() => Assert.Contains("/rlu    Read the file by one line", Output("/?"));

    [Fact]
    public void LastWriteTime()
    {
        var time = new DateTime(2001, 2, 3, 4, 5, 6);
        File.SetLastWriteTime(file, time);
        Assert.Equal(time + "\n", Output("/lwt", file));
    }

    [Fact]
    public void CreationTime()
    {
        // A last write time ahead of the creation time, so that the two differ where the file
        // system keeps no birth time and .NET gives the older of the change and write times.
        File.SetLastWriteTime(file, DateTime.Now.AddYears(1));
        Assert.Equal(File.GetCreationTime(file) + "\n", Output("/ct", file));
    }

    /// <summary>
    /// The contents come out with one more newline after the file's own last one.
    /// </summary>
    [Fact]
    public void ReadAll() => Assert.Equal(Text + "\n", Output("/ra", file));

    [Fact]
    public void TotalLines() => Assert.Equal("3\n", Output("/tl", file));

    [Fact]
    public void FileBytes() => Assert.Equal("14\n", Output("/fb", file));

    [Fact]
    public void ReadLineCountsFromOne() => Assert.Equal("two\n", Output("/rlu", "2", file));

    /// <summary>
    /// An unknown option prints the same error line as four arguments given to a known option.
    /// </summary>
    [Theory]
    [InlineData("/x")]
    [InlineData("/x", "f")]
    [InlineData("/x", "1", "f")]
    [InlineData("/ra", "f", "g", "h")]
    public void UnknownOptionOrArgumentCount(params string[] args) => Assert.Equal("Arguments Error\n", Output(args));
}
