// Stand-in for Brimeto.Vce.Data.Interfaces.IImportInvocationInformation of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An importer the host calls for one of its kinds of file.</summary>
    public interface IImportInvocationInformation
    {
        bool CanImport(string fileName, IProject iProject, string typeDescription, bool fileExtensionMustMatch = true);
        IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject, string typeDescription);
    }
}
