namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Command startup interface.
    /// </summary>
    public interface ICommandStartup
    {
        /// <summary>
        /// Startups this instance.
        /// </summary>
        void Startup();
    }
}
