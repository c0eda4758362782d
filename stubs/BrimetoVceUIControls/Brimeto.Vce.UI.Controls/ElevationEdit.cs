// Stand-in for Brimeto.Vce.UI.Controls.ElevationEdit of the host application: the edit box for an elevation (typed; a plain
// text box inside a user control), with the members the parts call.
using System;
using System.Globalization;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.UI.Controls
{
    public class ElevationEdit : AnchoredMouseInputBase
    {
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };

        public ElevationEdit()
        {
            Controls.Add(textBox);
            textBox.TextChanged += (s, e) => ValueChanged?.Invoke(this, new ValueChangedEventArgs(InputMethod.Keyboard));
        }

        public event ValueChangedEventHandler ValueChanged;

        public bool AutoTabInGrid { get; set; }
        public CursorStyle CursorStyle { get; set; }
        public AngularDesignerProperties FormatProperty { get; } = new AngularDesignerProperties();
        public int TabsNeeded { get; set; }
        public bool UseVisualSnaps { get; set; }
        public StatusProvider StatusProvider { get; set; }
        public double MinElevation { get; set; } = double.MinValue;
        public double MaxElevation { get; set; } = double.MaxValue;

        /// <summary>The elevation typed, or NaN where the text is no number or lies outside the limits.</summary>
        public double Elevation
        {
            get
            {
                double value;
                if (!double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)) return double.NaN;
                return value < MinElevation || value > MaxElevation ? double.NaN : value;
            }
        }

        public void SetElevation(double elevation, IProject inputProject)
        {
            textBox.Text = double.IsNaN(elevation) ? string.Empty : elevation.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>Empty while the elevation typed is valid, else what is wrong with it.</summary>
        public override string StatusMessage => double.IsNaN(Elevation) ? "Enter an elevation" : string.Empty;

        public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition LockedCoordinateSystem { get; set; }

        public bool AutoTab { get; set; }

        /// <summary>Empties the edit (no elevation).</summary>
        public void Clear() => SetElevation(double.NaN, null);

        /// <summary>The text shown in the edit's client area.</summary>
        public string ClientAreaText { get; set; }

        /// <summary>Whether the box shows its icon.</summary>
        public bool ControlIconShown { get; private set; } = true;

        public void ShowControlIcon(bool show) => ControlIconShown = show;
    }
}
