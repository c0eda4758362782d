// Stand-in for Brimeto.Vce.Data.Interfaces.ImportInformation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>The host's import log, kept in memory.</summary>
    public class ImportInformation : IImportInformation
    {
        public List<string> Files { get; } = new List<string>();
        public List<KeyValuePair<LogReportMessageType, string>> Messages { get; } = new List<KeyValuePair<LogReportMessageType, string>>();
        /// <summary>The project member each message is about (0 for none), in the order of Messages.</summary>
        public List<uint> MessageSerialNumbers { get; } = new List<uint>();
        public void AddFile(string fileName) => Files.Add(fileName);
        public void AddMessage(LogReportMessageType type, string message) => AddMessage(type, message, 0);
        public void AddMessage(LogReportMessageType type, string message, uint serialNumber)
        {
            Messages.Add(new KeyValuePair<LogReportMessageType, string>(type, message));
            MessageSerialNumbers.Add(serialNumber);
        }
    }
}
