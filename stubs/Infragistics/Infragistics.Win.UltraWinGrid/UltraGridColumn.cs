// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridColumn of the Infragistics WinForms controls: a column of a grid band, bound to a column of the data source.
using System.Collections;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridColumn
    {
        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new ColumnHeader { Caption = key };
        }

        public string Key { get; }
        public ColumnHeader Header { get; }
        public bool Hidden { get; set; }
        public int Width { get; set; }
        public Activation CellActivation { get; set; }
        public HAlign CellHAlign { get; set; }
        public HAlign HeaderHAlign { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public EmbeddableEditorBase Editor { get; set; }
        public IComparer SortComparer { get; set; }
        public Appearance CellAppearance { get; set; } = new Appearance();

        public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key)
        {
            SortIndicator = sortIndicator;
            Hidden = hidden;
        }

        public int MinWidth { get; set; }
        public SortIndicator SortIndicator { get; set; }
        public string ForceApplyResources { get; set; }
        public Appearance CellButtonAppearance { get; set; } = new Appearance();

        /// <summary>Widens the column to its caption and cell texts (at least its minimum width); the stand-in measures by characters.</summary>
        public void PerformAutoResize(PerformAutoSizeType type)
        {
            Width = System.Math.Max(MinWidth, 8 * ((Header.Caption ?? Key).Length + 2));
        }

        public bool TabStop { get; set; } = true;
        public ColumnStyle Style { get; set; }

        /// <summary>The band the column belongs to (set when the band takes it) and its place there.</summary>
        public UltraGridBand Band { get; internal set; }
        public int Index => Band == null ? -1 : Band.Columns.IndexOf(this);

        /// <summary>The values the column's cells offer in their drop-down.</summary>
        public ValueList ValueList { get; set; }
    }
}
