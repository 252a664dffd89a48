/*
 * Adjusts or reads properties of the console window from the command line. The program branches
 * first on how many arguments were given, then on the switch text in the first argument. Query
 * switches hand their result back as the process exit code rather than printing it. Setter
 * switches, unrecognized switches and an empty argument list all return 0, and more than three
 * arguments return 2.
 */
using System;

namespace CSty
{
    class Program
    {
        static int Main(string[] args)
        {
            string arg0;
            int arg1, arg2;
            // The branch is chosen by count before the switch is read, so a known switch with the
            // wrong number of values matches nothing and returns 0; for example "/scs" alone lands
            // in case 1.
            switch (args.Length)
            {
                case 0:
                     Console.WriteLine("\nCSty v0.1");
                     Console.WriteLine("\nThis Tool can Change or Get more Property of the CommandLine Window.");
                     Console.WriteLine("\nArguments of CSty :\n");
                     Console.WriteLine("\t/chide    Hide the Cursor");
                     Console.WriteLine("\t/cshow    Show the Cursor");
                     Console.WriteLine("\t/disc     Disable Ctrl+C");
                     Console.WriteLine("\t/enac     Enable Ctrl+C");
                     Console.WriteLine("\t/gnl      Get the Value of NumLock Key (0 as Enable, 1 as Disable)");
                     Console.WriteLine("\t/gcl      Get the Value of CapsLock Key (0 as Enable, 1 as Disable)");
                     Console.WriteLine("\t/glh      Get the Most Lines in this Screen Mode");
                     Console.WriteLine("\t/glw      Get the Most Cols in this Screen Mode");
                     Console.WriteLine("\t/gbh      Get the Height of the Buffer");
                     Console.WriteLine("\t/gbw      Get the Width of the Buffer");
                     Console.WriteLine("\t/curl     Get the PositionX of the Cursor");
                     Console.WriteLine("\t/curt     Get the PositionY of the Cursor");
                     Console.WriteLine("\t/curs     Get the Size of the Cursor");
                     Console.WriteLine("\t/scs n    Set the Size of the Cursor as n");
                     Console.WriteLine("\t/scp n m  Set the Position(X,Y) of the Cursor as (n,m)");
                     Console.WriteLine("\t/scpb n m Set the Position(X,Y) of the Cursor as (X+n,Y+m)");
                     Console.WriteLine("\t/sbf n m  Set the Height,Width of the Buffer as n,m");
                    return 0;
                case 1:
                    arg0 = args[0];
                    switch (arg0)
                    {
                        case "/chide":
                            Console.CursorVisible = false;
                            return 0;
                        case "/cshow":
                            Console.CursorVisible = true;
                            return 0;
                        case "/disc":
                            Console.TreatControlCAsInput = true;
                            return 0;
                        case "/enac":
                            Console.TreatControlCAsInput = false;
                            return 0;
                        case "/gnl":
                            // The lock key is on when the exit code is 0 and off when it is 1,
                            // which is the mapping the help text gives.
                            if (Console.NumberLock == true) return 0;
                            else return 1;
                        case "/gcl":
                            if (Console.CapsLock == true) return 0;
                            else return 1;
                        case "/glh":
                            // Window and buffer sizes and cursor values are returned as the exit
                            // code, so a caller must read the exit status to get the number.
                            return Console.LargestWindowHeight;
                        case "/glw":
                            return Console.LargestWindowWidth;
                        case "/gbh":
                            return Console.BufferHeight;
                        case "/gbw":
                            return Console.BufferWidth;
                        case "/curl":
                            return Console.CursorLeft;
                        case "/curt":
                            return Console.CursorTop;
                        case "/curs":
                            return Console.CursorSize;
                    }

                    // An unknown single switch ends here with 0, the same code a successful setter
                    // returns.
                    return 0;
                case 2:
                    arg0 = args[0];
                    // The value is converted before the switch is checked, so a non-numeric or
                    // out-of-range value throws even when the switch is unknown.
                    arg1 = Convert.ToInt32(args[1]);
                    switch (arg0)
                        {
                        case "/scs":
                            Console.CursorSize = arg1;
                            return 0;
                    }
                    return 0;
                case 3:
                    arg0 = args[0];
                    arg1 = Convert.ToInt32(args[1]);
                    arg2 = Convert.ToInt32(args[2]);
                    switch (arg0)
                            {
                                case "/scp":
                                    Console.SetCursorPosition(arg1,arg2);
                                    return 0;
                                // Both spellings share the relative move; for example, with the
                                // cursor at (5,2), "/scpb 3 -1" moves it to (8,1).
                                case "/sbcp":
                                case "/scpb":
                                    Console.SetCursorPosition(Console.CursorLeft+arg1, Console.CursorTop+arg2);
                                    return 0;
                                case "/sbf":
                                    // SetBufferSize takes width first, so the values are swapped
                                    // to match "height width" order; "/sbf 300 120" gives width
                                    // 120 and height 300.
                                    Console.SetBufferSize(arg2, arg1);
                                    return 0;

                            }

                    return 0;
                // Four or more arguments return 2, the only fixed nonzero code the program
                // produces.
                default: return 2;

            }
        }
    }
}
