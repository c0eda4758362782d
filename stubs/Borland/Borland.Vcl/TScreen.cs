// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Forms unit): the Pascal Screen object: the cursor, the open forms and the desktop size.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Borland.Vcl
{
    public class TScreen
    {
        private readonly List<TForm> forms = new List<TForm>();
        private TCursor cursor;

        internal void Add(TForm form) { lock (forms) forms.Add(form); }

        internal void Remove(TForm form) { lock (forms) forms.Remove(form); }

        public int FormCount { get { lock (forms) return forms.Count; } }

        public TForm get_Forms(int index) { lock (forms) return forms[index]; }

        public TCursor Cursor
        {
            get { return cursor; }
            set
            {
                cursor = value;
                // Other cursors show the arrow here; Delphi shows each cursor's own shape.
                System.Windows.Forms.Cursor.Current = value == TCursor.crHourGlass || value == TCursor.crSQLWait ? Cursors.WaitCursor : Cursors.Default;
            }
        }

        public int PixelsPerInch
        {
            get
            {
                using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(1, 1))
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b))
                    return (int)g.DpiY;
            }
        }

        public int Width { get { return SystemInformation.PrimaryMonitorSize.Width; } }

        public int Height { get { return SystemInformation.PrimaryMonitorSize.Height; } }
    }
}
