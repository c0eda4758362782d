namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Defines an extra auto selecting and choosing capability of DropDownList.
    /// </summary>
    public interface IDropDownListControl
    {
        /// <summary>
        /// Gets or sets a boolean whether the drop down list should be dropped automatically or not.
        /// </summary>
        bool DropListOnMouseSelect { get; set; }
    }
}
