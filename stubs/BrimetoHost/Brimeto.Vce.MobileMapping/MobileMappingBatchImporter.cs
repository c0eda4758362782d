// Stand-in for Brimeto.Vce.MobileMapping.MobileMappingBatchImporter of the host application: adds a mission database to a
// batch file as a batch mission. The stand-in does not read the database (its format is the host's); the batch mission
// names it and the navigation file, which is what the batch processes.
using System.IO;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Batch;

namespace Brimeto.Vce.MobileMapping
{
    public class MobileMappingBatchImporter : BaseMobileMappingImporter
    {
        private readonly MobileMappingBatchFile batchFile;

        public MobileMappingBatchImporter(Project project, MobileMappingBatchFile batchFile)
        {
            this.batchFile = batchFile;
            Settings = new MMBatchImporterSettings();
        }

        /// <summary>The batch mission the last import made.</summary>
        public MobileMappingBatchMission CurrentImportedBatchMission { get; private set; }

        /// <summary>Adds the mission database to the batch file; ok tells whether it was added.</summary>
        public void Import(string fileName, Project project, IImportInformation information, object progress, ref bool ok)
        {
            ok = false;
            if (batchFile == null || !File.Exists(fileName))
                return;
            information?.AddFile(fileName);
            var mission = (MobileMappingBatchMission)batchFile.Add(typeof(MobileMappingBatchMission));
            mission.Name = Path.GetFileNameWithoutExtension(fileName);
            mission.MissionDatabasePath = fileName;
            mission.ProposedNavigationFile = (Settings as MMBatchImporterSettings)?.SbetPath;
            CurrentImportedBatchMission = mission;
            ok = true;
        }
    }
}
