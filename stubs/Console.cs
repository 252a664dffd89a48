// A stand-in for the Windows console, the host CSty was written for. CSty.csproj compiles it in
// only off Windows, where it is found before System.Console inside namespace CSty. What a terminal
// does goes on to System.Console; what only the Windows console holds (the lock keys, the cursor
// size, the buffer size) is kept as Name=Value lines in CSty.console in the temp folder, so that
// it lasts from one run to the next as in a console window.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CSty
{
    static class Console
    {
        static readonly string StateFile = Path.Combine(Path.GetTempPath(), "CSty.console");

        static Dictionary<string, string> Load()
        {
            var state = new Dictionary<string, string>();
            if (File.Exists(StateFile))
                foreach (string[] pair in File.ReadAllLines(StateFile).Select(line => line.Split('=', 2)).Where(pair => pair.Length == 2))
                    state[pair[0]] = pair[1];
            return state;
        }

        static string Get(string name, object fallback) => Load().TryGetValue(name, out string value) ? value : fallback.ToString();

        static void Set(params (string Name, object Value)[] values)
        {
            var state = Load();
            foreach (var (name, value) in values) state[name] = value.ToString();
            File.WriteAllLines(StateFile, state.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void WriteLine(string value) => System.Console.WriteLine(value);
        public static bool CursorVisible { set => System.Console.CursorVisible = value; }
        public static bool TreatControlCAsInput { set => System.Console.TreatControlCAsInput = value; }
        public static bool NumberLock => bool.Parse(Get("NumberLock", false));
        public static bool CapsLock => bool.Parse(Get("CapsLock", false));
        public static int LargestWindowHeight => System.Console.LargestWindowHeight;
        public static int LargestWindowWidth => System.Console.LargestWindowWidth;
        public static int BufferHeight => int.Parse(Get("BufferHeight", System.Console.WindowHeight));
        public static int BufferWidth => int.Parse(Get("BufferWidth", System.Console.WindowWidth));
        public static int CursorLeft => System.Console.CursorLeft;
        public static int CursorTop => System.Console.CursorTop;

        public static int CursorSize
        {
            get => int.Parse(Get("CursorSize", 25));
            // Any value is stored here, unlike System.Console on Windows, which throws for a size
            // outside 1 to 100.
            set => Set(("CursorSize", value));
        }

        public static void SetCursorPosition(int left, int top) => System.Console.SetCursorPosition(left, top);

        public static void SetBufferSize(int width, int height) => Set(("BufferWidth", width), ("BufferHeight", height));
    }
}
