using System;
using System.Collections.Generic;
using Brimeto.Solvarix.IDiagnostics.Types;

namespace Brimeto.Solvarix.IDiagnostics
{
    /// <summary>
    /// Diagnostics sink the storage workers report to: free log lines, exceptions, and the
    /// key/value records of a project save.
    /// </summary>
    public interface IDiagnostics
    {
        void CommonDiagnostics(string message, DiagnosticsLevel level = DiagnosticsLevel.normal);
        void CommonDiagnostics(string tag, string message, DiagnosticsLevel level = DiagnosticsLevel.normal);
        void CommonDiagnostics(Exception exception, string message = "", DiagnosticsLevel level = DiagnosticsLevel.Error);

        void SaveProjectDiagnostics(Dictionary<string, string> data);
        void SaveProjectDiagnosticsStart(string projectName, string caller);
        void SaveProjectDiagnosticsFinish(bool success, string caller);
    }
}
