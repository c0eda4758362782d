// Stand-in for the CAD system's Itjp.Ijcad.Windows.PaletteSet: the host's dockable palette window, here a plain tool window whose pages are tabs.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Itjp.Ijcad.Windows
{
    public class PaletteSet : IDisposable
    {
        private readonly Form _form;
        private readonly TabControl _tabs;

        public PaletteSet(string name) : this(name, Guid.Empty) { }

        public PaletteSet(string name, Guid id)
        {
            Name = name;
            Id = id;
            _tabs = new TabControl { Dock = System.Windows.Forms.DockStyle.Fill };
            _form = new Form { Text = name, FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false };
            _form.Controls.Add(_tabs);
            _form.FormClosing += (s, e) => { e.Cancel = true; _form.Hide(); };
        }

        public string Name { get; set; }
        public Guid Id { get; }
        public PaletteSetStyles Style { get; set; }
        /// <summary>
        /// Dock and DockEnabled are only stored here; the window never docks, unlike the host's
        /// palette set.
        /// </summary>
        public DockSides Dock { get; set; } = DockSides.None;
        public DockSides DockEnabled { get; set; } = DockSides.None;
        public int Count => _tabs.TabPages.Count;

        public Size MinimumSize { get => _form.MinimumSize; set => _form.MinimumSize = value; }
        public Size Size { get => _form.Size; set => _form.Size = value; }

        public bool Visible
        {
            get => _form.Visible;
            set { if (value) _form.Show(); else _form.Hide(); }
        }

        /// <summary>Adds a page holding the control; returns its index.</summary>
        public int Add(string name, Control control)
        {
            var page = new TabPage(name);
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            page.Controls.Add(control);
            _tabs.TabPages.Add(page);
            return _tabs.TabPages.Count - 1;
        }

        public void Activate(int index) => _tabs.SelectedIndex = index;

        /// <summary>The page at the index.</summary>
        public Palette this[int index] => new Palette(_tabs.TabPages[index]);

        public void Dispose() => _form.Dispose();
    }
}
