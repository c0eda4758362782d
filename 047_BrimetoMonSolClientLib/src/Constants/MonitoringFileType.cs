/*
 * String constants naming the kinds of project files the client handles.
 */
namespace Brimeto.MonSol.ClientLib.Constants
{
    internal static class MonitoringFileType
    {
        public const string BrimetoAccessFile = "BrimetoAccessJXL";
        public const string Alignment = "Alignment";
        public const string ProjectReportLogo = "ProjectReportLogo";
    }
}
