/*
 * Reads keypresses from the console without echoing them and reports the result through the exit
 * code. With no arguments it prints usage and returns 0. With one argument it returns the position
 * of the listed character that was typed. With "/p" and a password it reads a masked line and
 * returns 0 only on an exact match, otherwise 1.
 */
using System;

namespace KeyPrs {
    class Program {
        static int Main(string[] args) {
            String password = "";
            switch (args.Length) {
                case 0:
                    Console.WriteLine("\nKeyPrs v0.1");
                    Console.WriteLine("\nThis is a Tool like Choice.com\nWhen you Input the Keys, it will Return the Order of the Key Inputed.");
                    Console.WriteLine("\nKeyPrs [Keys]");
                    Console.WriteLine("KeyPrs /p [PassWord]");
                    Console.WriteLine("\n\t[Keys]       Keys to Input");
                    Console.WriteLine("\t[Password]   PassWord to Check");
                    Console.WriteLine("\nKeyPrs can Input the Unicode, Not only the KeyCode.");
                    Console.WriteLine("\nFor Example:");
                    Console.WriteLine("\nKeyPrs aA\n");
                    Console.WriteLine("When you Press Key \"a\", it will Return 0;");
                    Console.WriteLine("When you Press Key \"Shift + a\"(or Caps A), it will Return 1.");
                    Console.WriteLine("");
                    Console.WriteLine("It means KeyPrs allow to input like \"KeyPrs @#`~\".");
                    return 0;
                case 1:
                    ConsoleKeyInfo cki;
                    String keys = args[0];
                    char[] keyChars = new char[keys.Length];
                    for (int i = 0; i < keys.Length; i++) {
                        keyChars[i] = keys[i];
                    }
                    // Keys whose character is not listed are ignored, so an empty argument never
                    // returns. With "aA", typing A returns 1, and a repeated character returns its
                    // first position.
                    while (true) {
                        cki = Console.ReadKey(true);
                        for (int i = 0; i < keyChars.Length; i++) {
                            if (cki.KeyChar == keyChars[i]) {
                                return i;
                            }
                        }
                    }
                case 2:
                    ConsoleKeyInfo cki2;
                    String expectedPassword = args[1];
                    String option = args[0];
                    // Any option other than /p fails with 1 before reading any input.
                    if (option != "/p") {
                        return 1;
                    }
                    while (true) {
                        cki2 = Console.ReadKey(true);
                        // Enter ends input, and the string comparison is ordinal and
                        // case-sensitive.
                        if (cki2.KeyChar == '\r') {
                            Console.WriteLine("");
                            if (password == expectedPassword) {
                                return 0;
                            }
                            return 1;
                        }
                        // Backspace drops the last character, and "\b \b" erases its asterisk on
                        // screen. On empty input it does nothing.
                        if (cki2.Key == ConsoleKey.Backspace) {
                            if (password.Length > 0) {
                                password = password.Substring(0, password.Length - 1);
                                Console.Write("\b \b");
                            }
                            continue;
                        }
                        // Any other key, including a control character, is appended and masked
                        // with an asterisk.
                        password = password + cki2.KeyChar;
                        Console.Write("*");
                    }
                // Three or more arguments return 0 without reading keys.
                default:
                    return 0;
            }
        }
    }
}
