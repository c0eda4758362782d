/*
 * Abstract base for record field values: a name and a GIS information flag.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public abstract class GisRecordValueModel
    {
        public bool IsGisInformation { get; set; }
        public string Name { get; set; }
    }
}
