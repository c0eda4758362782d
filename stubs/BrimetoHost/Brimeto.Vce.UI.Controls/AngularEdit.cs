// Stand-in for Brimeto.Vce.UI.Controls.AngularEdit of the host application's SDK: an edit box for an angle; a plain user control
// (a text box holding the angle in degrees).
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class AngularEdit : UserControl
    {
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };

        public AngularEdit()
        {
            Controls.Add(textBox);
        }

        public Brimeto.Vce.Interfaces.Units.AngularDesignerProperties FormatProperty { get; } = new Brimeto.Vce.Interfaces.Units.AngularDesignerProperties();

        /// <summary>Whether angles are counted clockwise (the survey sense) rather than counter-clockwise.</summary>
        public bool InvertSurveyPolarity { get; set; }

        /// <summary>The angle typed, in radians (the box holds degrees); NaN where the text is no number.</summary>
        public double Angle
        {
            get
            {
                double degrees;
                return double.TryParse(textBox.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out degrees) ? degrees * System.Math.PI / 180.0 : double.NaN;
            }
        }

        public void SetAngle(double angle, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            textBox.Text = double.IsNaN(angle) ? string.Empty : (angle * 180.0 / System.Math.PI).ToString(System.Globalization.CultureInfo.CurrentCulture);
        }
    }
}
