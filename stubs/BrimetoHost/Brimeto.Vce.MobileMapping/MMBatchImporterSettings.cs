// Stand-in for Brimeto.Vce.MobileMapping.MMBatchImporterSettings of the host application: what the batch importer is told
// besides the mission database: the batch file and the navigation (SBET) file.
namespace Brimeto.Vce.MobileMapping
{
    public class MMBatchImporterSettings
    {
        public string BatchFilePath { get; set; }
        public string SbetPath { get; set; }
    }
}
