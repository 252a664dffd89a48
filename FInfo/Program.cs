/*
 * Prints facts about one file (last write time, creation time, full text, a single line, line
 * count or byte size), chosen by a command-line option. Main branches first on the number of
 * arguments and then on the option in the first argument, and every unmatched combination prints
 * the same error message.
 */
using System;
using System.IO;

namespace FInfo
{
    class Program
    {
        static void Main(string[] args)
        {
            // The argument count decides which options are accepted, so a known option given with
            // the wrong number of arguments still ends in the error message.
            switch (args.Length)
            {
                case 0:
                    Console.WriteLine("FInfo Command Tool, Made By Jordan Hale");
                    return;
                case 1:
                    // With a single argument only the help switch is valid, because every file
                    // option also needs a path.
                    switch (args[0])
                    {
                        case "/?":
                            Console.WriteLine("");
                            Console.WriteLine("FInfo Command Tool");
                            Console.WriteLine("Made By Jordan Hale");
                            Console.WriteLine("");
                            Console.WriteLine(@"This tool can use in dos mode, it can give some infomations about files.");
                            Console.WriteLine("");
                            Console.WriteLine("Arguments:");
                            Console.WriteLine("");
                            Console.WriteLine("   /?      Show this help");
                            Console.WriteLine("   /lwt    Get the LastWritingTime of file");
                            Console.WriteLine("   /ct     Get the CreatedTime of file");
                            Console.WriteLine("   /rlu    Read the file by one line");
                            Console.WriteLine("   /ra     Read the file all");
                            Console.WriteLine("   /tl     Get the Lines Total of file");
                            Console.WriteLine("   /fb     Get the Bytes of file");
                            Console.WriteLine("");
                            return;
                        default:
                            Console.WriteLine("Arguments Error");
                            return;
                    }
                case 2:
                    switch (args[0])
                    {
                        case "/lwt":
                            // GetFullPath resolves a relative path against the current working
                            // directory; each file case repeats this step on its own path
                            // argument.
                            string path1 = Path.GetFullPath(args[1]);
                            DateTime time = File.GetLastWriteTime(path1);
                            // The DateTime is printed in local time using the current culture's
                            // format.
                            Console.WriteLine(time);
                            return;
                        case "/ct":
                            string path2 = Path.GetFullPath(args[1]);
                            DateTime Ctime = File.GetCreationTime(path2);
                            Console.WriteLine(Ctime);
                            return;
                        case "/ra":
                            string path3 = Path.GetFullPath(args[1]);
                            string text = File.ReadAllText(path3);
                            Console.WriteLine(text);
                            return;
                        case "/tl":
                            string path4 = Path.GetFullPath(args[1]);
                            // ReadAllLines does not produce an empty last entry for a trailing
                            // line break, so "a\nb\n" counts as 2 lines.
                            string[] lines = File.ReadAllLines(path4);
                            Console.WriteLine(lines.Length);
                            return;
                        case "/fb":
                            string path5 = Path.GetFullPath(args[1]);
                            FileInfo fileInfo = new FileInfo(path5);
                            // Length is the size on disk in bytes, not a count of characters.
                            Console.WriteLine(fileInfo.Length);
                            return;
                        default:
                            Console.WriteLine("Arguments Error");
                            return;
                    }
                case 3:
                    switch (args[0])
                    {
                        // This option takes the line number before the path, for example "/rlu 3
                        // notes.txt".
                        case "/rlu":
                            string path6 = Path.GetFullPath(args[2]);
                            string[] lines = File.ReadAllLines(path6);
                            // The number is 1-based, so 3 prints lines[2]; non-numeric text throws
                            // FormatException, and 0 or a number above the line count throws
                            // IndexOutOfRangeException, neither of which is caught.
                            Console.WriteLine(lines[Convert.ToInt32(args[1]) - 1]);
                            return;
                        default:
                            Console.WriteLine("Arguments Error");
                            return;
                    }
                // Four or more arguments match no option.
                default:
                    Console.WriteLine("Arguments Error");
                    return;
            }
        }
    }
}
