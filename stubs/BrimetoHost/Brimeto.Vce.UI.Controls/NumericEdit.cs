// Stand-in for Brimeto.Vce.UI.Controls.NumericEdit of the host application: the edit box the property grid embeds for such values (a plain text box).
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class NumericEdit : TextBox
    {
        /// <summary>The number typed (current culture), NaN where the text is none or lies outside the limits.</summary>
        public double Value
        {
            get
            {
                double value;
                if (!double.TryParse(Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out value)) return double.NaN;
                return value < MinValue || value > MaxValue ? double.NaN : value;
            }
            set
            {
                Text = double.IsNaN(value) ? string.Empty
                    : NumberOfDecimals >= 0 ? value.ToString((ShowTrailingZeros ? "F" : "0.") + (ShowTrailingZeros ? NumberOfDecimals.ToString() : new string('#', NumberOfDecimals)), System.Globalization.CultureInfo.CurrentCulture)
                    : value.ToString(System.Globalization.CultureInfo.CurrentCulture);
            }
        }

        public double MinValue { get; set; } = double.MinValue;
        public double MaxValue { get; set; } = double.MaxValue;
        /// <summary>Decimals the value is written with; -1 writes it as it is.</summary>
        public int NumberOfDecimals { get; set; } = -1;
        public bool ShowTrailingZeros { get; set; }
        public double AlternateValue { get; set; }
        public string AlternateText { get; set; }
        public bool ShowAlternateText { get; set; }
        public bool AllowEmptyString { get; set; }
        public bool UseEqualToComparision { get; set; }
        public string StatusWarningMessage { get; set; }
        public StatusProvider StatusProvider { get; set; }

        /// <summary>How the value was last given (the UI SDK's InputMethod value).</summary>
        public System.Enum InputMethod { get; set; }
        public Brimeto.Vce.Interfaces.Units.NumericType InputType { get; set; }

        /// <summary>The panels lay the box on their background (a transparent back colour).</summary>
        public NumericEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>Raised when the text changes (handlers take the sender and the change arguments).</summary>
        public ControlValueChangedEvent ValueChanged { get; set; } = new ControlValueChangedEvent();
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Raise(this, e);
        }
        /// <summary>The message the box shows beside it (a validation error; empty: none).</summary>
        public string StatusMessage { get; set; }
        /// <summary>Whether the box writes the unit after the number.</summary>
        public bool AppendUnits { get; set; }
    }
}
