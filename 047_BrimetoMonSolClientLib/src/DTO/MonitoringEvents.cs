namespace Brimeto.MonSol.ClientLib.DTO
{
    /// <summary>
    /// The names of application-wide events.
    /// </summary>
    /// <remarks>
    /// "Older" thoughts on events:
    /// 1. To go a step farther using PubSub, I was wrote some code to publish a topic 
    ///    instead. However, that really seemed hard to use, require overly verbose info
    ///    in the topic name, and gain little or nothing.
    /// 2. Having a single "bus", in which the message received could be one of many 
    ///    possible types seemed preferable.I looked for entries that went this route
    ///    with no luck.
    /// 3. Just use a string for the event name.
    /// </remarks>
    /// <see cref="https://www.codeproject.com/Articles/1161043/Using-Events-as-a-Design-Feature"/>
    public static class MonitoringEvents
    {
        /// <summary>
        /// Some application module has invoked a callback.
        /// </summary>
        public const string RefreshCallback = "Brimeto.MonSol.Monitoring.Contracts.Events.RefreshCallback";

        /// <summary>
        /// An epoch has been deleted.
        /// </summary>
        public const string EpochDeleted = "Brimeto.MonSol.Monitoring.Contracts.Events.EpochDeleted";

        /// <summary>
        /// An epoch point has been deleted.
        /// </summary>
        public const string EpochPointDeleted = "Brimeto.MonSol.Monitoring.Contracts.Events.EpochPointDeleted";

        /// <summary>
        /// The user wants to show a chart from a monitoring point..
        /// </summary>
        public const string ShowMonitoringPointChart = "Brimeto.MonSol.Monitoring.Contracts.Events.ShowMonitoringPointChart";

        /// <summary>
        /// The user wants to show a report for a monitoring point..
        /// </summary>
        public const string ShowMonitoringPointReport = "Brimeto.MonSol.Monitoring.Contracts.Events.ShowMonitoringPointReport";

        /// <summary>
        /// A monitoring point is selected.
        /// </summary>
        public const string MonitoringPointSelected = "Brimeto.MonSol.Monitoring.Contracts.Events.MonitoringPointSelected";

        /// <summary>
        /// An epoch's DateTimeUTC is updated.
        /// </summary>
        public const string EpochTimestampUpdated = "Brimeto.MonSol.Monitoring.Contracts.Events.EpochTimestampUpdated";

        /// <summary>
        /// An epoch reference is updated.
        /// </summary>
        public const string ReferenceEpochUpdated = "Brimeto.MonSol.Monitoring.Contracts.Events.ReferenceEpochUpdated";
    }
}
