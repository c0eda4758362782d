// Stand-in for Brimeto.Sdk.Interfaces.IImportInfo of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.Interfaces
{
    /// <summary>What is to be imported, and into which project.</summary>
    public interface IImportInfo
    {
        IProject Project { get; }
    }
}
