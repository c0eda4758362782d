// Stand-in for the host application's "save project" command: saves the current project through the server.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.UI.UIManager
{
    public class FileSave
    {
        public void Execute(params object[] parameters)
        {
            var project = BrimetoOffice.TheOffice.CurrentProject;
            if (project != null)
                Server.TheServer.Save(project.VceCoreProject, true);
        }
    }
}
