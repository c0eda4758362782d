// Stand-in for Brimeto.Sdk.UserInterfaces.LogReportMessageType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    /// <summary>Kinds of messages in an import or export log.</summary>
    public enum LogReportMessageType
    {
        Info = 0,
        Information,
        Informational,
        Normal,
        Log,
        Success,
        Warning,
        Warn,
        Error,
        Critical,
        Exception,
        Fatal,
        UIErrorType,
        logError,
        logWarning,
        trmLRINFO,
        trmLRWARNLOW
    }
}
