// Stand-in for Brimeto.Vce.UI.Controls.OffsetEdit of the host application's SDK: an edit box for an offset from an alignment; a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class OffsetEdit : AnchoredAtAlignmentBase
    {
        /// <summary>The offset typed (in the project's linear unit); NaN where none is.</summary>
        public double Offset
        {
            get
            {
                double value;
                return double.TryParse(Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out value)
                    ? UnitsOf(null).Linear.ToMeters(value) : double.NaN;
            }
        }

        /// <summary>Shows the offset in the project's linear unit (empty for NaN).</summary>
        public void SetOffset(double offset, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            Text = double.IsNaN(offset) ? string.Empty : UnitsOf(project).Linear.FromMeters(offset).ToString(System.Globalization.CultureInfo.CurrentCulture);
        }
    }
}
