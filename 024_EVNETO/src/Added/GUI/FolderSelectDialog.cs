using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>Asks for a folder: Path is the start folder and, after OK, the chosen one.</summary>
    public class FolderSelectDialog
    {
        public string Path { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public DialogResult ShowDialog()
        {
            using (var dlg = new FolderBrowserDialog { Description = Title, SelectedPath = Path ?? string.Empty })
            {
                var result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Path = dlg.SelectedPath;
                }
                return result;
            }
        }
    }
}
