using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalnoVo.Export;

namespace RalnoVo.ExportLayouts
{
    /// <summary>
    /// 図面ごとのレイアウト一覧から変換するレイアウトを選ぶダイアログ
    /// </summary>
    public class LayoutListForm : Form
    {
        private readonly List<string> _paths;
        private readonly LayoutListCache _cache;
        private readonly List<DwgFile> _files = new List<DwgFile>();
        /// <summary>
        /// A single click toggles the check.
        /// </summary>
        private readonly CheckedListBox _list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        /// <summary>
        /// This button's DialogResult closes the form with OK.
        /// </summary>
        private readonly Button _okButton = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

        /// <summary>
        /// OKで閉じたときに選ばれたレイアウトだけを持つ図面。それ以外は空。
        /// </summary>
        public List<DwgFile> SelectedFiles { get; } = new List<DwgFile>();

        public LayoutListForm(IEnumerable<string> paths, LayoutListCache cache)
        {
            _paths = paths.ToList();
            _cache = cache;
            Text = "レイアウトの選択";
            Icon = Common.AppIcon;
            Width = 480;
            Height = 400;
            Controls.Add(_list);
            Controls.Add(_okButton);
            AcceptButton = _okButton;
            Load += LayoutListForm_Load;
            FormClosing += LayoutListForm_FormClosing;
        }

        /// <summary>
        /// async void: the dialog is already showing while layouts load and fills in file by file.
        /// Exceptions from LoadLayouts are not caught here.
        /// </summary>
        private async void LayoutListForm_Load(object sender, EventArgs e)
        {
            foreach (string path in _paths)
            {
                var file = new DwgFile(path);
                var cached = _cache.Get(path);
                // A cached list is used only while the drawing's last write time is unchanged.
                if (cached != null)
                {
                    file.RestoreLayouts(cached);
                }
                else
                {
                    await file.LoadLayouts();
                    // The cache keeps a copy of the list as loaded.
                    _cache.Set(path, file.Layouts);
                }
                _files.Add(file);
                foreach (DwgLayout layout in file.Layouts)
                {
                    // 変換できないレイアウトは選べない
                    _list.Items.Add(new Entry(file, layout), layout.CanExport);
                }
            }
        }

        private void LayoutListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel or the close box leaves SelectedFiles empty and the files untouched.
            if (DialogResult != DialogResult.OK)
            {
                return;
            }
            // The checked items are taken as a snapshot before any file's layouts are removed.
            var checkedEntries = _list.CheckedItems.Cast<Entry>().ToList();
            foreach (DwgFile file in _files)
            {
                // Entries match by object reference to the file and the layout, not by their
                // display text.
                var uncheckedNames = file.Layouts.Where(o => !checkedEntries.Any(c => c.File == file && c.Layout == o)).Select(o => o.Name).ToList();
                file.RemoveLayouts(uncheckedNames, removeUnexportableLayouts: true);
                // Files left with no exportable layout are not returned.
                if (file.CanExportLayout)
                {
                    SelectedFiles.Add(file);
                }
            }
        }

        private class Entry
        {
            public DwgFile File { get; }
            public DwgLayout Layout { get; }

            public Entry(DwgFile file, DwgLayout layout)
            {
                File = file;
                Layout = layout;
            }

            public override string ToString() => $"{File.Name}: {Layout.Name}";
        }
    }
}
