using System;
using System.IO;
using System.Windows.Forms;

using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Reports
{
	public class ReportFileService
	{
        #region "Methods"

        // This function allows the user to select the save file from a set of default file types.
        public static bool InputSaveFileName(string filter, string defaultFileName, out string outputFilePath)
		{
			outputFilePath = String.Empty;

            FileStream fs = null;
            SaveFileDialog sfd = new SaveFileDialog();
            if (!string.IsNullOrEmpty(defaultFileName))
				sfd.FileName = defaultFileName;

            sfd.Filter = filter;

            string selectedFilter = String.Empty;

			// The dialog is shown again after each failed probe, until the user picks a writable
			// path or cancels.
			while (true)
            {
                // On cancel, outputFilePath stays empty.
                if (sfd.ShowDialog() != DialogResult.OK)
					return false;

				selectedFilter = sfd.FileName;

                // Try to open the file handle
                try
				{
					// A file that already exists is accepted without this probe.
					if (!File.Exists(selectedFilter))
					{
                        // CreateNew with FileShare.None fails if the path cannot be created or
                        // written, which sends control to the error branch. On success it leaves
                        // an empty file on disk.
                        fs = new FileStream(selectedFilter, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None);
                    }

                    // If we can Open and Close the file, then it can be written.
                    break;
                }
                catch
                {
                    Brimeto.Vce.UI.Controls.VceMessageBox.ShowError(StrongTypedStringTable.FinishedSurfaceReport_Error_CannotWriteToSaveFile);
                }
                finally
				{
                    // The probe handle is released here so the caller can open the file itself.
                    if (fs != null)
                        fs.Close();
                }
            }

            outputFilePath = selectedFilter;
			return true;
		}
		#endregion
	}
}
