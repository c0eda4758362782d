// Stand-in for the host application's "save project as" command: asks for the project's file name and saves the current
// project under it through the server (cancelling saves nothing).
using System.Windows.Forms;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.UI.UIManager
{
    public class FileSaveAs
    {
        public void Execute(params object[] parameters)
        {
            var project = BrimetoOffice.TheOffice.CurrentProject;
            if (project == null)
                return;
            using (var dialog = new SaveFileDialog { FileName = project.VceCoreProject.ProjectNiceName })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                project.VceCoreProject.FileName = dialog.FileName;
            }
            Server.TheServer.Save(project.VceCoreProject, true);
        }
    }
}
