// The SXF import settings' sheet options, which the importer reads
// (import onto a sheet of a plan set of this name) and the Dorsatra importer copies to and from its own settings.
namespace GARTEBEX.Data.Converter.Sxf
{
    public partial class SxfImporter
    {
        public partial class SxfImportSettings
        {
            public bool ImportAsSheet { get; set; }

            public string ImportDestinationPlanSetName { get; set; } = string.Empty;
        }
    }
}
