/*
 * Collects one success or failure entry per exported layout and summarizes them. AddResult is
 * serialized with a private lock so several tasks can report at once. The aggregate properties
 * treat an empty list differently: SucceededAll and SucceededAny report false, while Failed
 * reports true.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalnoVo.Export
{
    public class ExportResult
    {
        #region result item

        private class ExportResultItem
        {
            public string LayoutName { get; private set; }
            public bool Succeeded { get; private set; }
            public string Description { get; private set; }
            public ExportResultItem(string layoutName, bool succeeded, string description)
            {
                this.LayoutName = layoutName;
                this.Succeeded = succeeded;
                this.Description = description;
            }
        }

        #endregion

        #region private field
        private List<ExportResultItem> _results;
        /// <summary>
        /// Lock object used by AddResult only.
        /// </summary>
        private object _lock = new object();

        public ExportResult()
        {
            this._results = new List<ExportResultItem>();
        }

        public void AddResult(string layoutName, bool succeeded, string description = "")
        {
            lock (_lock)
            {
                this._results.Add(new ExportResultItem(layoutName, succeeded, description));
            }
        }

        /// <summary>
        /// return true when succeeded all the layouts
        /// </summary>
        public bool SucceededAll
        {
            get
            {
                // With results A succeeded and B failed, SucceededAll and Failed are both false
                // and SucceededAny is true.
                if (this._results.Count > 0)
                {
                    return this._results.All(o => o.Succeeded);
                }
                return false;
            }
        }

        /// <summary>
        /// return true when succeeded one or more layouts
        /// </summary>
        public bool SucceededAny => this._results.Any(o => o.Succeeded);

        /// <summary>
        /// return true when succeeded no layout
        /// </summary>
        public bool Failed
        {
            get
            {
                if (this._results.Count >= 1)
                {
                    return this._results.All(o => !o.Succeeded);
                }
                return true;
            }
        }

        /// <summary>
        /// returns whether excecuting conversion of layoutName is succeeded or not
        /// </summary>
        /// <param name="layoutName">layoutName</param>
        /// <returns>
        /// true:　succeeded
        /// false: failed or not exist
        /// </returns>
        public bool Succeeded(string layoutName)
        {
            // The first entry with an exactly matching name decides, so a later entry for the same
            // layout is ignored. The comparison is ordinal and case-sensitive.
            return this._results.FirstOrDefault(o => o.LayoutName.Equals(layoutName))?.Succeeded ?? false;
        }

        /// <summary>
        /// to string override
        /// </summary>
        /// <returns>
        /// e.g. 
        ///     失敗:
        ///         layoutName_1
        /// </returns>
        public override string ToString()
        {
            // Lists each failed layout name, indented eight spaces, under a heading. With no
            // failures, the heading is followed by a fixed placeholder line.
            if (this._results.Any(o => !o.Succeeded))
            {
                List<string> strs = new List<string>();
                string failed = string.Join("\r\n", this._results.Where(o => !o.Succeeded).Select(o => "        " + o.LayoutName));
                if (failed.Length > 0)
                {
                    strs.Add("失敗:\r\n" + failed);
                }
                return string.Join("\r\n", strs);
            }
            else
            {
                return "失敗:\r\n        なし";
            }
        }

        public List<string> FailedLayouts
        {
            get
            {
                // Returns a new list in the order results were added; changing it does not affect
                // this object.
                return this._results.Where(o => !o.Succeeded).Select(o => o.LayoutName).ToList();
            }
        }
        #endregion
    }
}
