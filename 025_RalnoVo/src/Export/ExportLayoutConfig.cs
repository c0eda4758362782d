/*
 * Describes one export job for a single source drawing: the target format and version, plus one
 * ExportConfigItem per layout keyed by layout name. The constructor checks the source file, the
 * result directory, the file name and, for DWG or DXF, the version name. It throws
 * ArgumentException on the first failure. Callers then add layouts with AddItem and may narrow
 * them with FilterLayouts. Each item's paths are derived from the stored result directory and base
 * file name, not from the full result path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RalnoVo.Export
{
    public class ExportLayoutConfig
    {
        #region public property
        public ExportDataType Type { get; private set; }
        public string DwgVersionName { get; private set; }
        public IEnumerable<ExportConfigItem> Items { get { return this._items.Values; } }
        public string CadAppPath { get; private set; }
        public bool UseAcadAsCadApp { get; private set; }
        public string OriginalDataPath { get; private set; }
        #endregion

        #region private field
        private Dictionary<string, ExportConfigItem> _items;
        private string _resultDirPath;
        private string _resultFileName;

        #endregion

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="orgDataPath">original data path</param>
        /// <param name="resultPath">result file path (It may be changed)</param>
        /// <param name="type">file type</param>
        /// <param name="dwgVersionName">DWG version name</param>
        public ExportLayoutConfig(string orgDataPath, string resultPath, ExportDataType type, string dwgVersionName = "")
        {
            if (string.IsNullOrEmpty(orgDataPath)) { throw new ArgumentException("original data path is empty"); }
            if (!File.Exists(orgDataPath)) { throw new ArgumentException($"{orgDataPath}: file does not exist"); }
            if (string.IsNullOrEmpty(resultPath)) { throw new ArgumentException("result path is empty"); }
            // For "C:\out\plan.jww" this gives "C:\out". The extension of resultPath is discarded,
            // since items take theirs from type.
            string resultDir = Path.GetDirectoryName(resultPath);
            if (!Directory.Exists(resultDir)) { throw new ArgumentException($"{resultDir}: directory does not exist"); }
            string resultFileNameRoot = Path.GetFileNameWithoutExtension(resultPath);
            
            // validations
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
            // Only the base name is checked against invalid file-name characters; the directory
            // part was already tested through Directory.Exists.
            if (resultFileNameRoot.Any(c => invalidFileNameChars.Contains(c))) { throw new ArgumentException($"{resultFileNameRoot}: contains invalid characters"); }
            // Other formats accept any version name, including the default empty string.
            if (type.Equals(ExportDataType.DWG) || type.Equals(ExportDataType.DXF))
            {
                if (string.IsNullOrEmpty(dwgVersionName)) { throw new ArgumentException("dwg version is empty"); }
                if (!DrawingVersion.Contains(dwgVersionName)) { throw new ArgumentException($"{dwgVersionName}: undefined version"); }
            }

            this.Type = type;
            this.DwgVersionName = dwgVersionName;
            this._items = new Dictionary<string, ExportConfigItem>();
            this.OriginalDataPath = orgDataPath;
            this._resultDirPath = resultDir;
            this._resultFileName = resultFileNameRoot;
        }
        #endregion

        #region public method
        /// <summary>
        /// Add an export item
        /// </summary>
        /// <param name="layoutName"></param>
        public void AddItem(string layoutName)
        {
            // A repeated layout name keeps the first item; keys use the default ordinal,
            // case-sensitive comparison.
            if (!this._items.ContainsKey(layoutName))
            {
                // The item is built now, so its collision-free paths reflect the files on disk at
                // the time of this call.
                this._items[layoutName] = new ExportConfigItem(this.Type, this._resultDirPath, this._resultFileName, layoutName);
            }
        }

        /// <summary>
        /// Remove layouts which are not contained in the name list
        /// </summary>
        /// <param name="layoutNames">name of layout to export</param>
        public void FilterLayouts(List<string> layoutNames)
        {
            // Keys are gathered first because removing from the dictionary while enumerating its
            // keys would throw.
            List<string> removeLayout = new List<string>();

            foreach (string orgLayoutName in this._items.Keys)
            {
                // List.Contains matches with ordinal, case-sensitive string equality.
                if (!layoutNames.Contains(orgLayoutName))
                {
                    removeLayout.Add(orgLayoutName);
                }
            }

            foreach(string removeLayoutName in removeLayout)
            {
                _items.Remove(removeLayoutName);
            }
        }

        public string GetResultPath(string layoutName)
        {
            if (_items.ContainsKey(layoutName))
            {
                return _items[layoutName].ResultPath;
            }
            // An unknown layout yields an empty string rather than null.
            return string.Empty;
        }

        public bool RequiresConverter {
            get
            {
                // DWG and DXF report false; every other format reports true.
                if (Type.Equals(ExportDataType.DWG) || Type.Equals(ExportDataType.DXF)) return false;
                return true;
            }
        }

        #endregion
    }
}
