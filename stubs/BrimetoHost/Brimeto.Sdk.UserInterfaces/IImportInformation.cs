// Stand-in for Brimeto.Sdk.UserInterfaces.IImportInformation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    /// <summary>The log of an import: the files read and the messages, each optionally about a project member.</summary>
    public interface IImportInformation
    {
        void AddFile(string fileName);
        void AddMessage(LogReportMessageType type, string message);
        void AddMessage(LogReportMessageType type, string message, uint serialNumber);
    }
}
