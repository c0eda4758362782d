namespace Brimeto.Solvarix.IDiagnostics.Types
{
    /// <summary>
    /// How important a diagnostics entry is.
    /// </summary>
    public enum DiagnosticsLevel
    {
        always,
        normal,
        Error,
        Warning,
        Information,
        Informational,
        Verbose,
        Debug,
        DebugDetailed,
        DebugOutput,
        PerformanceMeasurement,
    }
}
