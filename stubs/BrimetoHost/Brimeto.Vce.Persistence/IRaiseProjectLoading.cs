// Stand-in for Brimeto.Vce.Persistence.IRaiseProjectLoading of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Persistence
{
    /// <summary>Tells the host that a project is being read from a file, with the folder of its data.</summary>
    public interface IRaiseProjectLoading
    {
        void RaiseProjectLoading(IProject project, string projectPath, string projectDataPath);
    }
}
