using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

// Starts the programs that the test project's references put beside the tests.
static class Programs
{
    public static string Dll(string program) => Path.Combine(AppContext.BaseDirectory, program + ".dll");

    public static (int Code, string Output) Run(string file, params string[] args)
    {
        var start = new ProcessStartInfo(file) { RedirectStandardOutput = true };
        foreach (string arg in args) start.ArgumentList.Add(arg);
        using var process = Process.Start(start);
        // The output is read to the end before waiting. Waiting first could hang once a long
        // output fills the pipe.
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return (process.ExitCode, output);
    }

    public static (int Code, string Output) Start(string program, params string[] args) => Run("dotnet", [Dll(program), .. args]);

    public static void Until(Func<bool> done)
    {
        for (int tries = 0; !done(); tries++)
        {
            // 300 tries of 100 ms give up after about 30 seconds.
            if (tries == 300) throw new TimeoutException();
            Thread.Sleep(100);
        }
    }
}

// A 100x30 tmux terminal of its own, with a TMPDIR of its own, running a shell line in which
// CSty and KeyPrs start the programs.
sealed class Terminal : IDisposable
{
    /// <summary>
    /// Each terminal runs its own tmux server on this socket, so parallel tests never meet, and
    /// kill-server stops only this one.
    /// </summary>
    readonly string socket = "tests" + Guid.NewGuid().ToString("N");
    public readonly string Folder = Directory.CreateTempSubdirectory().FullName;

    public Terminal(string line, string consoleState = null)
    {
        // The state file is written before the line runs, so the first CSty call reads it.
        if (consoleState != null) File.WriteAllText(Path.Combine(Folder, "CSty.console"), consoleState + "\n");
        // The exit status goes to rc. The sleep keeps the pane open so the cursor and screen can
        // still be read.
        Tmux("new-session", "-d", "-x", "100", "-y", "30", $"export TMPDIR={Folder}; "
            + $"CSty() {{ dotnet {Programs.Dll("CSty")} \"$@\"; }}; KeyPrs() {{ dotnet {Programs.Dll("KeyPrs")} \"$@\"; }}; "
            + $"{line}; echo $? > {Folder}/rc; sleep 600");
    }

    public string Tmux(params string[] args) => Programs.Run("tmux", ["-L", socket, .. args]).Output.TrimEnd();

    // Keys typed before the program reads (and the terminal leaves canonical mode) would be cooked.
    public void Type(params string[] keys)
    {
        string tty = Tmux("display", "-p", "#{pane_tty}");
        Programs.Until(() => Programs.Run("stty", "-F", tty, "-a").Output.Contains("-icanon"));
        Tmux(["send-keys", .. keys]);
    }

    public int Code
    {
        get
        {
            string rc = Path.Combine(Folder, "rc");
            // echo may create rc before writing to it. The trailing newline shows the number is
            // complete, and int.Parse accepts it.
            Programs.Until(() => File.Exists(rc) && File.ReadAllText(rc).EndsWith('\n'));
            return int.Parse(File.ReadAllText(rc));
        }
    }

    public string Screen => Tmux("capture-pane", "-p");

    public void Dispose()
    {
        Tmux("kill-server");
        Directory.Delete(Folder, true);
    }
}
