// Stand-in for Brimeto.Vce.UI.Controls.PropertyGridOrig.PropertyGridColorSettings of the host application: the colours the older property grid paints its categories and active cell with.
using System.Drawing;
using Infragistics.Win;

namespace Brimeto.Vce.UI.Controls.PropertyGridOrig
{
    public class PropertyGridColorSettings
    {
        public Color TopCategoryBackColor { get; set; } = SystemColors.Control;
        public Color TopCategoryForeColor { get; set; } = SystemColors.ControlText;
        public Color SubCategoryBackColor { get; set; } = SystemColors.Control;
        public Color SubCategoryForeColor { get; set; } = SystemColors.ControlText;
        public GradientStyle TopCategoryBackGradientStyle { get; set; }
        public GradientStyle SubCategoryBackGradientStyle { get; set; }
        public Color ActiveCellForeColor { get; set; } = SystemColors.WindowText;
        public Color ActiveCellBackColor { get; set; } = SystemColors.Window;
    }
}
