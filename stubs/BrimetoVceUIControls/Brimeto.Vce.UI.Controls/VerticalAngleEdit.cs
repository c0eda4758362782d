// Stand-in for Brimeto.Vce.UI.Controls.VerticalAngleEdit of the host application's SDK: an edit box for a vertical angle; a plain user control.
// It lives here, above the UI SDK (118), as its anchor point is the UI SDK's MousePosition: a text box holding the angle in degrees.
using System;
using System.Globalization;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.UI.Controls
{
    public class VerticalAngleEdit : UserControl
    {
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };
        private MousePosition anchorPoint;

        public VerticalAngleEdit()
        {
            Controls.Add(textBox);
        }

        /// <summary>How the vertical angle is counted (from the zenith, the horizon, ...).</summary>
        public VerticalAngleType DisplayUnit { get; set; }

        public AngularDesignerProperties FormatProperty { get; } = new AngularDesignerProperties();

        /// <summary>Raised when a point picked in a view becomes (or stops being) the anchor point.</summary>
        public event EventHandler AnchorPointChanged;

        /// <summary>Raised when a view asks the control for the cursor to show.</summary>
        public event ShowGdiCursorHandler ShowGdiCursor;

        /// <summary>The point picked in a view, or null.</summary>
        public MousePosition AnchorPoint
        {
            get => anchorPoint;
            set
            {
                anchorPoint = value;
                AnchorPointChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The anchor point before the last one.</summary>
        public Point3D PreviousAnchorPoint { get; set; } = Point3D.Undefined;

        public void ClearAnchorPoint()
        {
            if (anchorPoint != null)
                PreviousAnchorPoint = anchorPoint.Position;
            anchorPoint = null;
        }

        /// <summary>The angle typed, in radians (the box holds degrees); NaN where the text is no number.</summary>
        public double Angle
        {
            get
            {
                double degrees;
                return double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out degrees) ? degrees * Math.PI / 180.0 : double.NaN;
            }
        }

        public void SetAngle(double angle, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            textBox.Text = double.IsNaN(angle) ? string.Empty : (angle * 180.0 / Math.PI).ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>Asks for the cursor to show over a view (the view calls it while the control is active).</summary>
        public void OnShowGdiCursor(GdiCursorEventArgs e) => ShowGdiCursor?.Invoke(this, e);

        public bool AutoTabInGrid { get; set; }
        public string ClientAreaText { get; set; }
        public CursorStyle CursorStyle { get; set; }
        public int TabsNeeded { get; set; }
        public bool UseVisualSnaps { get; set; }
        public StatusProvider StatusProvider { get; set; }

        private ValueChangedEventHandler valueChanged;
        private bool textHooked;

        /// <summary>Raised when the angle typed changes.</summary>
        public event ValueChangedEventHandler ValueChanged
        {
            add
            {
                if (!textHooked)
                {
                    textBox.TextChanged += (s, e) => valueChanged?.Invoke(this, new ValueChangedEventArgs(InputMethod.Keyboard));
                    textHooked = true;
                }
                valueChanged += value;
            }
            remove { valueChanged -= value; }
        }

        private string statusMessage = string.Empty;

        /// <summary>The message shown for the box (through its status provider).</summary>
        public string StatusMessage
        {
            get { return statusMessage; }
            set { statusMessage = value ?? string.Empty; StatusProvider?.SetError(this, statusMessage); }
        }

        /// <summary>Whether the box shows its icon.</summary>
        public bool ControlIconShown { get; private set; } = true;

        public void ShowControlIcon(bool show) => ControlIconShown = show;
    }
}
