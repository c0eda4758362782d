// Stand-in for Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupSettings of the Infragistics WinForms controls: how a group (or every group of a bar) is laid out.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarGroupSettings
    {
        public GroupStyle Style { get; set; }
        /// <summary>Height of the group's container in pixels; 0 leaves the container's own height.</summary>
        public int ContainerHeight { get; set; }
        public DefaultableBoolean ShowExpansionIndicator { get; set; }
        public DefaultableBoolean HeaderVisible { get; set; }
        public Margins ItemAreaInnerMargins { get; } = new Margins();
        public Margins ItemAreaOuterMargins { get; } = new Margins();
        public GroupAppearances AppearancesSmall { get; } = new GroupAppearances();
    }
}
