// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.BatchValidator of the host application's SDK: checks batch files before
// they are sent to the batch service: critical errors (no settings, no project to fill), errors (a mission database that is not
// there) and warnings (a mission without a navigation file), written to a log file.
using System.Collections.Generic;
using System.IO;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Batch;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public class BatchValidator
    {
        private readonly List<string> messages = new List<string>();

        public BatchValidator(IProject project)
        {
            Project = project;
        }

        public IProject Project { get; }

        public int NbCriticalErrors { get; private set; }
        public int NbErrors { get; private set; }
        public int NbWarnings { get; private set; }

        /// <summary>True when no batch file has an error or a warning.</summary>
        public bool Validate(IEnumerable<MobileMappingBatchFile> batchFiles)
        {
            foreach (var file in batchFiles ?? new MobileMappingBatchFile[0])
            {
                string name = string.IsNullOrEmpty(file.VCEProjectPath) ? file.Name : Path.GetFileName(file.VCEProjectPath);
                if (new JsonBatchSettingsReader().ReadJsonString(file.BatchContent) == null)
                    Add(name + ": the batch has no settings.", () => NbCriticalErrors++);
                if (string.IsNullOrEmpty(file.VCEProjectPath))
                    Add(name + ": the batch names no project to fill.", () => NbCriticalErrors++);
                foreach (var mission in System.Linq.Enumerable.OfType<MobileMappingBatchMission>(file))
                {
                    if (!File.Exists(mission.MissionDatabasePath))
                        Add(name + ": the mission database " + mission.MissionDatabasePath + " is not there.", () => NbErrors++);
                    if (string.IsNullOrEmpty(mission.ProposedNavigationFile))
                        Add(name + ": the mission " + mission.MissionDatabasePath + " has no navigation file.", () => NbWarnings++);
                }
            }
            return NbCriticalErrors + NbErrors + NbWarnings == 0;
        }

        /// <summary>Writes the messages to a log file in the temporary folder; its path.</summary>
        public string CreateValidationLogFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "BatchValidation.log");
            File.WriteAllLines(path, messages);
            return path;
        }

        private void Add(string message, System.Action count)
        {
            messages.Add(message);
            count();
        }
    }
}
