// Stand-in for Infragistics.Win.UltraWinEditors.UltraTrackBar of the Infragistics WinForms controls: a plain track bar with the
// members the parts call (value range under the names the parts read).
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTrackBar : TrackBar
    {
        public UltraTrackBar()
        {
            base.ValueChanged += (s, e) => ValueChanged?.Invoke(this, e);
        }

        public new event EventHandler ValueChanged;

        public int MinValue { get => Minimum; set => Minimum = value; }
        public int MaxValue { get => Maximum; set => Maximum = value; }
        public TickmarkSettings TickmarkSettingsMajor { get; } = new TickmarkSettings();
        public TickmarkSettings TickmarkSettingsMinor { get; } = new TickmarkSettings();
        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>The value as an object (an int).</summary>
        public object ValueObject { get => Value; set => Value = System.Convert.ToInt32(value); }
    }
}
