/*
 * Keeps one source drawing's path and its layout list, filled from DwgAccess.GetLayoutNames and
 * then narrowed or replaced by the caller. The exportable and unexportable views filter that
 * single list on each layout's CanExport flag, so they reflect every later removal or restore.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace RalnoVo.Export
{
    public class DwgFile
    {
        #region public property
        public string FullPath { get; private set; }
        public string Name { get; private set; }
        /// <summary>
        /// A live view over the list, not a snapshot.
        /// </summary>
        public IEnumerable<DwgLayout> Layouts { get { return _layouts.AsEnumerable(); } }
        public IEnumerable<DwgLayout> ExportableLayouts { get { return _layouts.Where(o => o.CanExport); } }
        public IEnumerable<DwgLayout> UnexportableLayouts { get { return _layouts.Where(o => !o.CanExport); } }
        /// <summary>
        /// Each unexportable layout's ToString (its name in parentheses), indented four spaces, one
        /// per CRLF-separated line.
        /// </summary>
        public string UnexportableLayoutList => string.Join("\r\n", UnexportableLayouts.Select(o => $"    {o}"));
        /// <summary>
        /// True for an empty list, whereas CanExportLayout is false for one.
        /// </summary>
        public bool CanExportAllLayouts => _layouts.All(o => o.CanExport);
        public bool CanExportLayout => _layouts.Any(o => o.CanExport);

        #endregion

        #region constructor
        public DwgFile(string path)
        {
            this.FullPath = path;
            this.Name = Path.GetFileName(path);
            this._layouts = new List<DwgLayout>();
        }

        #endregion

        #region public method
        /// <summary>
        /// Clears first, then reads the file on a thread-pool thread. The list stays empty while
        /// the read runs. If the read throws, the exception surfaces at the await and the list is
        /// left empty.
        /// </summary>
        public async Task LoadLayouts()
        {
            this._layouts.Clear();
            foreach (DwgLayout layout in await Task.Run(() => DwgAccess.GetLayoutNames(this.FullPath, true)))
            {
                this._layouts.Add(layout);
            }
        }

        /// <summary>
        /// When asked, unexportable layouts are dropped first. Then every layout whose name matches
        /// an entry is removed, so duplicate names all go.
        /// </summary>
        public void RemoveLayouts(List<string> layoutNames, bool removeUnexportableLayouts = false)
        {
            if (removeUnexportableLayouts)
            {
                this._layouts.RemoveAll(o => !o.CanExport);
            }
            foreach (string layout in layoutNames)
            {
                this._layouts.RemoveAll(o => o.Name.IsEqualTo(layout));
            }
        }

        public void RestoreLayouts(IEnumerable<DwgLayout> layouts)
        {
            // A null argument leaves the current list untouched; otherwise the contents are
            // replaced wholesale.
            if (layouts == null) { return; }
            this._layouts.Clear();
            this._layouts.AddRange(layouts);
        }
        #endregion

        #region fields

        public List<DwgLayout> _layouts;

        #endregion // fields
    }
}
