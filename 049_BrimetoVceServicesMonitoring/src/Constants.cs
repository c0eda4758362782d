namespace Brimeto.Vce.Services.Monitoring
{
    /// <summary>
    /// Text constants of the monitoring services.
    /// </summary>
    public static class Constants
    {
        /// <summary>Separates the items of a list in a message.</summary>
        public const string COMMA_SEPARATOR = ", ";
    }
}
