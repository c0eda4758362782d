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

        /// <summary>Writes the columns' layout (key, hidden, width, position, one column a line).</summary>
        public void Save(System.IO.Stream stream)
        {
            var writer = new System.IO.StreamWriter(stream);
            foreach (var band in Bands)
                foreach (var column in band.Columns)
                    writer.WriteLine(string.Join("\t", band.Key, column.Key, column.Hidden, column.Width, column.Header.VisiblePosition));
            writer.Flush();
        }

        /// <summary>Reads back a layout Save wrote onto the columns of the same keys.</summary>
        public void Load(System.IO.Stream stream)
        {
            var reader = new System.IO.StreamReader(stream);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var parts = line.TrimEnd('\0').Split('\t');
                if (parts.Length < 5) continue;
                foreach (var band in Bands)
                    if (band.Key == parts[0] && band.Columns.Contains(parts[1]))
                    {
                        var column = band.Columns[parts[1]];
                        column.Hidden = bool.Parse(parts[2]);
                        column.Width = int.Parse(parts[3]);
                        column.Header.VisiblePosition = int.Parse(parts[4]);
                    }
            }
        }

        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }

        public RowScrollRegionsCollection RowScrollRegions { get; } = new RowScrollRegionsCollection();
    }
}
