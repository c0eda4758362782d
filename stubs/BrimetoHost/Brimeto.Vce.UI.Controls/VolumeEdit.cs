// Stand-in for Brimeto.Vce.UI.Controls.VolumeEdit of the host application's SDK: an edit box for a volume; a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class VolumeEdit : UserControl
    {
            private readonly TextBox text = new TextBox { Dock = DockStyle.Fill };

        public VolumeEdit()
        {
            Controls.Add(text);
        }

        /// <summary>The volume shown, in cubic metres; 0 where the box holds no number.</summary>
        public double CubicVolume
            => double.TryParse(text.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out var v) ? v : 0D;

        /// <summary>Shows a volume given in cubic metres (the project's units are metres in the stand-in).</summary>
        public void SetVolume(double cubicMetres, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            text.Text = cubicMetres.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }
}
}
