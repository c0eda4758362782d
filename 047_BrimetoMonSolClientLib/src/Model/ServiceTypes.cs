namespace Brimeto.MonSol.ClientLib.Model
{
    /// <summary>
    /// The two Monitoring service types.
    /// </summary>
    internal static class ServiceTypes
    {
        /// <summary>
        /// The Monitoring.API.
        /// </summary>
        /// <remarks>
        /// The exact string in this file is defined by the API.
        /// When the API is deployed it is defined by its settings file.
        /// Using MEF it needs to match the derived MEF folder name,
        /// and the derived name defined here on the client.
        /// Perhaps these should come from a configuration file,
        /// or be deduced from the Type.FullName.
        /// </remarks>
        public const string MicroService = "MicroService";

        /// <summary>
        /// The Monitoring.UI.
        /// </summary>
        /// <remarks>
        /// Similar notes apply as presented above.
        /// </remarks>
        public const string UserInterface = "UserInterface";
    }
}
