namespace Brimeto.Vce.Data.MIVATIX
{
    internal partial class SecReader
    {
        /// <summary>The serial number of the project's layer with the given name, made where the project has none.</summary>
        private uint DetermineLayer(string layerName, Brimeto.Vce.Core.Components.Project project)
        {
            return MIVATIXUtilities.DetermineLayer(string.Empty, layerName, project);
        }
    }
}
