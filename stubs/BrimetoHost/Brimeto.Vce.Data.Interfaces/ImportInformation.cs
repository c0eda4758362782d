// Stand-in for Brimeto.Vce.Data.Interfaces.ImportInformation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Data;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>The host's import log, kept in memory.</summary>
    public class ImportInformation : IImportInformation
    {
        public List<string> Files { get; } = new List<string>();
        public List<KeyValuePair<LogReportMessageType, string>> Messages { get; } = new List<KeyValuePair<LogReportMessageType, string>>();
        public void AddFile(string fileName) => Files.Add(fileName);
        public void AddMessage(LogReportMessageType type, string message) => Messages.Add(new KeyValuePair<LogReportMessageType, string>(type, message));
        public void AddMessage(LogReportMessageType type, string message, uint serialNumber) => AddMessage(type, message);
    }
}
