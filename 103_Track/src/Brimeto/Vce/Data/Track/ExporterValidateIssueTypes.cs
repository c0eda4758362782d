namespace Brimeto.Vce.Data.Track
{
    /// <summary>
    /// Types of issues that can arise when validating exporter supportability for selected data types and designs.
    /// </summary>
    public enum ExporterValidateIssueTypes
    {
        /// <summary>
        /// Horizontal alignment mis-configuration issue type.
        /// </summary>
        HorizontalAlignment,
        /// <summary>
        /// Vertical alignment mis-configuration issue type.
        /// </summary>
        VerticalAlignment,
        /// <summary>
        /// Implementation issue type.
        /// </summary>
        Implementation,
    }
}
