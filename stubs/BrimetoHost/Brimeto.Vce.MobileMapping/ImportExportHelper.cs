// Stand-in for Brimeto.Vce.MobileMapping.ImportExportHelper of the host application's SDK: the events the mobile-mapping
// import raises for the UI (a warning before an import is resumed, an outside converter's failure).
using System;

namespace Brimeto.Vce.MobileMapping
{
    public static class ImportExportHelper
    {
        /// <summary>Raised with the warning text as sender before an unfinished import is resumed.</summary>
        public static event EventHandler WarningsBeforeResumeEvent;

        /// <summary>Raised when an outside converter the import runs fails.</summary>
        public static event EventHandler<ExternalExceptionEventArgs> ConverterExceptionEvent;

        public static void RaiseWarningsBeforeResume(string warning) => WarningsBeforeResumeEvent?.Invoke(warning, EventArgs.Empty);

        public static void RaiseConverterException(object sender, string message) => ConverterExceptionEvent?.Invoke(sender, new ExternalExceptionEventArgs(message));
    
    
        /// <summary>The drive (root folder) the project's file is on; empty for a project not saved.</summary>
        public static string GetProjectDrive(Brimeto.Vce.Core.Components.Project project)
            => string.IsNullOrEmpty(project?.FileName) ? string.Empty : System.IO.Path.GetPathRoot(System.IO.Path.GetFullPath(project.FileName));
    }
}
