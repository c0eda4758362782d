/*
 * Reads a DWG or DXF path, an optional layout name, an optional output path and /X or /P switches
 * from the command line, then exports through an Engine and prints each layout with its output
 * path. With no layout name it exports all layouts; otherwise only the named one. A bad extension
 * or missing file ends the process with status 1 before any Engine is created.
 */
using ExportLayout;
using System;
using System.IO;

namespace ExportLayouts
{
    class Program
    {
        static void Main(string[] args)
        {
            // 初期値を設定
            string fileName = string.Empty;
            string layoutName = string.Empty;
            string filePath = string.Empty;
            bool exportFill = false;
            bool exportLeaderFill = false;

            bool isSupported = false;
            if (args.Length != 0)
            {
                // Only the extension is checked here, ignoring case; existence is tested later.
                isSupported = args[0].EndsWith(".dwg", StringComparison.OrdinalIgnoreCase) || args[0].EndsWith(".dxf", StringComparison.OrdinalIgnoreCase);

                fileName = args[0];
                if (args.Length > 1)
                {
                    layoutName = args[1];
                }

                if (args.Length > 2)
                {
                    filePath = args[2];
                }

                if (args.Length > 3)
                {
                    // Switches count only from the fourth argument on, so with "a.dwg L1 out /X
                    // /P" both flags become true, while in "a.dwg /X" the /X is the layout name.
                    for (int i = 3; i < args.Length; i++)
                    {
                        if (args[i].IsEqualTo("/X"))
                        {
                            exportFill = true;
                        }
                        else if (args[i].IsEqualTo("/P"))
                        {
                            exportLeaderFill = true;
                        }
                    }
                }
            }
            else
            {
                // With no arguments, index 0 is the program itself, so index 1 is taken as the
                // drawing path.
                string[] clArgs = Environment.GetCommandLineArgs();
                if (clArgs.Length > 1)
                {
                    isSupported = clArgs[1].EndsWith(".dwg", StringComparison.OrdinalIgnoreCase) || clArgs[1].EndsWith(".dxf", StringComparison.OrdinalIgnoreCase);
                    fileName = clArgs[1];
                }
            }

            if (!isSupported)
            {
                // Exit ends the process, so no later line runs after a failed check.
                Exit("invalid arguments", 1);
            }

            if (!File.Exists(fileName))
            {
                Console.WriteLine();
                Exit($"{fileName}: not found", 1);
            }

            try
            {
                using (var engine = new Engine(true, exportFill, exportLeaderFill))
                {
                    Console.WriteLine($"processing: {fileName}");

                    if (string.IsNullOrEmpty(layoutName))
                    {
                        ExportResult result = engine.ExportLayouts(fileName);
                        foreach (string name in result.LayoutNames)
                        {
                            DisplayResult(result, name);
                        }
                    }
                    else
                    {
                        DisplayResult(engine.ExportLayout(fileName, layoutName, filePath), layoutName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are printed, not rethrown, so "completed" still follows.
                Console.WriteLine($"{ex.Message}\r\n{ex.StackTrace}");
            }
            finally
            {
                Console.WriteLine("completed");
            }
        }

        private static void DisplayResult(ExportResult result, string layout)
        {
            Console.WriteLine($"layout: {layout}");
            // A failed layout prints an empty output path.
            string outfile = result.Succeeded(layout) ? result.GetOutputPath(layout) : string.Empty;
            Console.WriteLine($"output: {outfile}");
        }

        private static void Exit(string message, int status)
        {
            Console.WriteLine(message);
            Environment.Exit(status);
        }
    }
}
