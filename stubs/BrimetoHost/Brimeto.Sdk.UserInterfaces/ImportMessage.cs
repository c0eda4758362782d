// Stand-in for Brimeto.Sdk.UserInterfaces.ImportMessage of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Sdk.UserInterfaces
{
    /// <summary>One message of an import log: its file, type, text and line.</summary>
    public class ImportMessage
    {
        public ImportMessage(string fileName, LogReportMessageType type, string message, uint lineNumber)
        {
            FileName = fileName; Type = type; Message = message; LineNumber = lineNumber;
        }

        public string FileName { get; }
        public LogReportMessageType Type { get; }
        public string Message { get; }
        public uint LineNumber { get; }
    }
}
