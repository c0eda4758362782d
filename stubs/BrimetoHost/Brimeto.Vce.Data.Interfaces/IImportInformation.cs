// Stand-in for Brimeto.Vce.Data.Interfaces.IImportInformation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Data;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>The log of an import: the files read and the messages.</summary>
    public interface IImportInformation
    {
        void AddFile(string fileName);
        void AddMessage(LogReportMessageType type, string message);
        /// <summary>Adds a message about the member with the given serial number (0: the file itself).</summary>
        void AddMessage(LogReportMessageType type, string message, uint serialNumber);
    }
}
