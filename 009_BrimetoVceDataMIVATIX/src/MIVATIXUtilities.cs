using Brimeto.Vce.Data.DataModel;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Data.DataModel.ForeignCad;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.ForeignCAD;
using Brimeto.Sdk.ForeignCad;

namespace Brimeto.Vce.Data.MIVATIX
{
    class MIVATIXUtilities
    {
        /// <summary>Joins a line's prefix and its name or layer (as the GEO reader joins them).</summary>
        internal const string Delimiter = "::";

        /// <summary>The default layer name of the PXY importer's lines.</summary>
        internal const string PxyKey = "PXY";

        /// <summary>The serial number of the project's layer with the given name (the default name where none is given), made where the project has none.</summary>
        internal static uint DetermineLayer(string defaultName, string layerName, Brimeto.Vce.Core.Components.Project project)
        {
            string name = string.IsNullOrEmpty(layerName) ? defaultName : layerName;
            var layers = project.GetMemberContainer(MandatoryContainers.Layers);
            foreach (var member in layers)
            {
                if (member is Brimeto.Vce.Core.Components.Layer existing && existing.Name == name)
                    return existing.SerialNumber;
            }
            var layer = (Brimeto.Vce.Core.Components.Layer)layers.Add(typeof(Brimeto.Vce.Core.Components.Layer));
            layer.Name = name;
            return layer.SerialNumber;
        }
    }
}
