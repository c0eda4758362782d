namespace Brimeto.Vce.Data.MIVATIX
{
    internal partial class LmdReader
    {
        /// <summary>The serial number of the project's layer with the given name, made where the project has none.</summary>
        private static uint DetermineLayer(string layerName, Brimeto.Vce.Core.Components.Project project)
        {
            return MIVATIXUtilities.DetermineLayer(string.Empty, layerName, project);
        }
    }
}
