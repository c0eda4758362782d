// Stand-in for Brimeto.Vce.UI.Controls.AngularEdit of the host application's SDK: an edit box for an angle; a plain user control
// (a text box holding the angle in degrees). It lives above the UI SDK (118), whose value-changed events it raises.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class AngularEdit : UserControl
    {
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };

        public AngularEdit()
        {
            Controls.Add(textBox);
            textBox.TextChanged += RaiseValueChanged;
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
            settingAngle = true;
            try
            {
                textBox.Text = double.IsNaN(angle) ? string.Empty : (angle * 180.0 / System.Math.PI).ToString(System.Globalization.CultureInfo.CurrentCulture);
            }
            finally
            {
                settingAngle = false;
            }
        }
    
    
        private bool settingAngle;

        /// <summary>Raised when the angle changed: typed by the user (Keyboard) or set by the program (Programmatically).</summary>
        public event Brimeto.Sdk.UI.ValueChangedEventHandler ValueChanged;

        /// <summary>Whether the text is an angle.</summary>
        public bool IsValid => !double.IsNaN(Angle);

        /// <summary>Where the box shows what is wrong with the angle typed.</summary>
        public StatusProvider StatusProvider { get; set; }

        /// <summary>What the box edits: how the angle is brought into one revolution.</summary>
        public object EditData { get; } = new AngularEditData();

        public class AngularEditData
        {
            /// <summary>The number of a SingleRevolutionMode (ConstructionValues.SingleRevolutionModeValues).</summary>
            public int SingleRevolutionMode { get; set; }
        }

        private void RaiseValueChanged(object sender, System.EventArgs e)
            => ValueChanged?.Invoke(this, new Brimeto.Sdk.UI.ValueChangedEventArgs(settingAngle ? Brimeto.Sdk.UI.InputMethod.Programmatically : Brimeto.Sdk.UI.InputMethod.Keyboard));

        /// <summary>Designer settings of the edit box: tabbing in a grid, the text of its client area, the tabs it needs and
        /// whether it snaps to the view (the plain box keeps them).</summary>
        public bool AutoTabInGrid { get; set; }
        public string ClientAreaText { get; set; }
        public int TabsNeeded { get; set; }
        public bool UseVisualSnaps { get; set; }
    }
}
