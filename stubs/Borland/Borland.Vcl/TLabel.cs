// Stand-in for the Delphi for .NET runtime (Borland.Vcl, StdCtrls unit): a text label, kept as a WinForms label with a Pascal font.
using System.Windows.Forms;

namespace Borland.Vcl
{
    public class TLabel : Label
    {
        private readonly TFont font = new TFont();
        private bool parentFont = true;

        public TLabel()
        {
            font.OnChange += (s, e) => ApplyFont();
        }

        public new TFont Font { get { return font; } }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>The control that takes focus for the label's accelerator key.</summary>
        public TWinControl FocusControl { get; set; }

        /// <summary>When set, the label takes its parent's font; when cleared, its own.</summary>
        public bool ParentFont
        {
            get { return parentFont; }
            set { parentFont = value; ApplyFont(); }
        }

        private void ApplyFont()
        {
            base.ForeColor = Units.Graphics.ColorToColor(font.Color);
            if (!parentFont) base.Font = font.ToFont();
            else if (Parent != null) base.Font = Parent.Font;
        }
    }
}
