/*
 * Builds the record model from the project and the export selection, then writes it as ASCII to
 * the named file, creating or overwriting it.
 */
using System.IO;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using System.Text;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.Data.BlueBook
{
    internal static partial class FileWriter
    {
        private const int defaultEventType = 808464726;

        public static void WriteFile(Project project, IExportInputData inputData, string filename)
        {
            StreamWriter fw = null;

            try
            {
                BlueBookFile fb = makeFile(project, inputData.Selection);
                // The model is built before the file is opened, so a failure while building leaves
                // an existing file untouched. Create truncates an existing file, and ASCII
                // encoding writes non-ASCII characters as '?'.
                fw = new StreamWriter(File.Open(filename, FileMode.Create), Encoding.ASCII);
                fb.Write(fw);
            }
            finally
            {
                // Close flushes the writer and closes the underlying stream.
                if (fw != null)
                    fw.Close();
            }
        }
    }
}
