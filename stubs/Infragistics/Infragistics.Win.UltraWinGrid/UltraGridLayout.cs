// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridLayout of the Infragistics WinForms controls: the layout of a grid: its bands and display settings.

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridLayout
    {
        public AddNewBox AddNewBox { get; } = new AddNewBox();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public Appearance Appearance { get; set; }
        public Appearance CaptionAppearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyleCaption { get; set; }
        public ViewStyle ViewStyle { get; set; }

        /// <summary>The bands the designer declares; the bound data source's tables take their place.</summary>
        public BandsCollection BandsSerializer { get; } = new BandsCollection();

        public BandsCollection Bands { get; } = new BandsCollection();

        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }

        public RowScrollRegionsCollection RowScrollRegions { get; } = new RowScrollRegionsCollection();
    }
}
