// Stand-in for Brimeto.Sdk.UserInterfaces.IImportInformation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    /// <summary>The log of an import: the files read and the messages.</summary>
    public interface IImportInformation
    {
        void AddFile(string fileName);
        void AddMessage(LogReportMessageType type, string message);
        /// <summary>Adds a message about the file read last, at a line of it (0: no line).</summary>
        void AddMessage(LogReportMessageType type, string message, uint lineNumber);
        /// <summary>The messages of the given type about a file.</summary>
        IList<ImportMessage> GetMessages(string fileName, LogReportMessageType type);
    }
}
