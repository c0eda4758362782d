// Stand-in for Brimeto.Vce.Data.Custom.CustomExporterOData of the host application's SDK: the exporter of the user's custom export
// definitions, plain: it only keeps the definition chosen (no definitions are here).
namespace Brimeto.Vce.Data.Custom
{
    public class CustomExporterOData
    {
        /// <summary>The custom definition file the export follows.</summary>
        public string DefinitionFile { get; set; }
    }
}
