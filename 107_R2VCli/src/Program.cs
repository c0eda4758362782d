/*
 * Runs the converter with the first two command-line arguments as the input and output paths.
 */
using System;

namespace R2VCli
{
    internal class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                // Exit ends the process, so args[1] below is never read when too few arguments are
                // given.
                Exit("missing arguments", 1);
            }
            Converter.ConvertFile(args[0], args[1]);
        }

        private static void Exit(string message, int exitCode)
        {
            Console.WriteLine(message);
            Environment.Exit(exitCode);
        }
    }
}
