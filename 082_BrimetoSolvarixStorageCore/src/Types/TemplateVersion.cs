namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Unknown is 0; a higher version supports more, so V2 includes what V1 supports.
    /// </summary>
    public enum TemplateVersion
    {
        /// <summary>
        /// Unknown template version
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Supports physical features only
        /// </summary>
        V1 = 1,

        /// <summary>
        /// Supports physical features and attributes
        /// </summary>
        V2 = 2,
    }
}
