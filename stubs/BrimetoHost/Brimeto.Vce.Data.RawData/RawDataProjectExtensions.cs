// Stand-in for the host application's SDK extension that gives a project's raw data container (Brimeto.Vce.Data.RawData).
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.RawData
{
    public static class RawDataProjectExtensions
    {
        /// <summary>The project's raw data container, made where the project has none.</summary>
        public static RawDataContainer ProvideRawDataContainer(this IProject project) => RawDataContainer.ProvideRawDataContainer(project);
    }
}
