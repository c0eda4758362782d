// Stand-in for Brimeto.Vce.Data.Interfaces.ImportInformation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>The host's import log, kept in memory: messages belong to the file added last.</summary>
    public class ImportInformation : IImportInformation
    {
        private readonly List<ImportMessage> log = new List<ImportMessage>();

        public List<string> Files { get; } = new List<string>();
        public List<KeyValuePair<LogReportMessageType, string>> Messages => log.Select(m => new KeyValuePair<LogReportMessageType, string>(m.Type, m.Message)).ToList();
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Brimeto.Vce.Interfaces.Client.IProject, ImportInformation> ofProjects = new System.Runtime.CompilerServices.ConditionalWeakTable<Brimeto.Vce.Interfaces.Client.IProject, ImportInformation>();

        /// <summary>The project's own import log.</summary>
        public static ImportInformation GetImportInformation(Brimeto.Vce.Interfaces.Client.IProject project) => ofProjects.GetValue(project, p => new ImportInformation());

        /// <summary>Every message of the log, of every file.</summary>
        public List<Brimeto.Vce.Data.ComputationEngine.Reporting.LogMessage> AllMessages => log.Select(m => new Brimeto.Vce.Data.ComputationEngine.Reporting.LogMessage(m.Type, m.Message)).ToList();
        public void AddFile(string fileName) => Files.Add(fileName);
        public void AddMessage(LogReportMessageType type, string message) => AddMessage(type, message, 0);
        public void AddMessage(LogReportMessageType type, string message, uint lineNumber) => log.Add(new ImportMessage(Files.LastOrDefault(), type, message, lineNumber));
        public IList<ImportMessage> GetMessages(string fileName, LogReportMessageType type) => log.Where(m => m.FileName == fileName && m.Type == type).ToList();
    }
}
