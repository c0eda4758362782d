namespace Brimeto.Vce.Monitoring
{
    /// <summary>
    /// Names the monitoring module's registrations and transactions use: the lifetime scope its controllers live in, and
    /// the undo text of point creation.
    /// </summary>
    internal static class Strings
    {
        internal const string wellKnownScopeModule = "Module";
        internal const string Transactions_Macro_CreatingMonitoringPoints = "Creating monitoring points";
    }
}
