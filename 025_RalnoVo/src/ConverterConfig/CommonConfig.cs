/*
 * Supplies the per-user application-data folder path and a file picker limited to one extension.
 * SelectTemplateFile returns an empty string when the extension is null, empty or whitespace, or
 * when the dialog is cancelled. Otherwise it returns the chosen file's full path.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RalnoVo.ConverterConfig
{
    public class CommonConfig
    {
        static public readonly string AppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IJConverter");
            
        static public string SelectTemplateFile(string fileType)
        {
            string templateFilePath = "";
            if (string.IsNullOrEmpty(fileType) || string.IsNullOrWhiteSpace(fileType)) return templateFilePath;
            using (var ofd = new OpenFileDialog())
            {
                ofd.Title = @"ファイルを選択してください";
                ofd.FileName = "";
                // For "jww" the filter becomes "JWWファイル(*.jww)|*.jww".
                ofd.Filter = $"{fileType.ToUpper()}ファイル(*.{fileType.ToLower()})|*.{fileType.ToLower()}";
                ofd.RestoreDirectory = true;
                ofd.Multiselect = false;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    templateFilePath = ofd.FileName;
                }
            }
            return templateFilePath;
        }

    }
}
