// Stand-in for Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupSettings of the Infragistics WinForms controls: the
// settings of one group (or of all groups of a bar).
namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarGroupSettings
    {
        /// <summary>Height of the group's container in pixels; 0 leaves the container's own height.</summary>
        public int ContainerHeight { get; set; }
        public DefaultableBoolean ShowExpansionIndicator { get; set; }
        public DefaultableBoolean HeaderVisible { get; set; }
        public GroupStyle Style { get; set; }
        public Margins ItemAreaInnerMargins { get; } = new Margins();
        public Margins ItemAreaOuterMargins { get; } = new Margins();
    }
}
