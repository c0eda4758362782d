// Stand-in for Infragistics.Win.UltraWinProgressBar.UltraProgressBar of the Infragistics WinForms controls: a progress bar (a plain WinForms progress bar).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar
    {

        public Infragistics.Win.DefaultableBoolean UseOsThemes { get; set; }
        public Infragistics.Win.DefaultableBoolean UseFlatMode { get; set; }
        public bool UseAppStyling { get; set; }
        /// <summary>The look of the filled part of the bar.</summary>
        public Infragistics.Win.Appearance FillAppearance { get; } = new Infragistics.Win.Appearance();

        /// <summary>Raised when the value changes.</summary>
        public event System.EventHandler ValueChanged;

        public new int Value
        {
            get => base.Value;
            set { if (base.Value == value) return; base.Value = value; ValueChanged?.Invoke(this, System.EventArgs.Empty); }
        }
    }
}
