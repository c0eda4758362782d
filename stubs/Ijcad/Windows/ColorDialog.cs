// Stand-in for the CAD system's Itjp.Ijcad.Windows.ColorDialog: the host's colour picker, here the Windows Forms one (true colours).
using System.Windows.Forms;

namespace Itjp.Ijcad.Windows
{
    public class ColorDialog
    {
        public Colors.Color Color { get; set; } = Colors.Color.FromColorIndex(Colors.ColorMethod.ByLayer, 256);
        public bool IncludeByBlockByLayer { get; set; } = true;

        public DialogResult ShowDialog()
        {
            using (var dlg = new System.Windows.Forms.ColorDialog { Color = Color.ColorValue, FullOpen = true })
            {
                var result = dlg.ShowDialog();
                if (result == DialogResult.OK) Color = Colors.Color.FromColor(dlg.Color);
                return result;
            }
        }
    }
}
