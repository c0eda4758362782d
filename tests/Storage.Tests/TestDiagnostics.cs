using System;
using System.Collections.Generic;
using Brimeto.Solvarix.IDiagnostics.Types;

namespace Storage.Tests
{
    /// <summary>
    /// Collects what the storage workers report, so a test can show it when it fails.
    /// </summary>
    public class TestDiagnostics : Brimeto.Solvarix.IDiagnostics.IDiagnostics
    {
        public List<string> Lines { get; } = new List<string>();

        /// <summary>
        /// Each line starts with its level, so errors can be picked out of the collected text.
        /// </summary>
        public void CommonDiagnostics(string message, DiagnosticsLevel level = DiagnosticsLevel.normal) => Lines.Add(level + " " + message);
        public void CommonDiagnostics(string tag, string message, DiagnosticsLevel level = DiagnosticsLevel.normal) => Lines.Add(level + " " + tag + " " + message);
        /// <summary>
        /// The exception's ToString includes the stack trace in the line.
        /// </summary>
        public void CommonDiagnostics(Exception exception, string message = "", DiagnosticsLevel level = DiagnosticsLevel.Error) => Lines.Add(level + " " + message + " " + exception);
        /// <summary>
        /// Joining the dictionary gives each pair as "[key, value]".
        /// </summary>
        public void SaveProjectDiagnostics(Dictionary<string, string> data) => Lines.Add(string.Join(", ", data));
        public void SaveProjectDiagnosticsStart(string projectName, string caller) => Lines.Add("start " + projectName + " " + caller);
        public void SaveProjectDiagnosticsFinish(bool success, string caller) => Lines.Add("finish " + success + " " + caller);

        /// <summary>
        /// One entry per line, ready to paste into an assertion failure message.
        /// </summary>
        public override string ToString() => string.Join(Environment.NewLine, Lines);
    }
}
