using System.Collections.Generic;
using EVNETO.Common.Page;
using Category = EVNETO.ProjectObject.SheetAttribute.Category;

namespace EVNETO.DBManager
{
    /// <summary>
    /// A row of the report-difference box: a changed symbol whose reports are out of date. Apply
    /// rewrites its reports of the item's kind; MoveTo shows the symbol.
    /// </summary>
    internal abstract class ErrorBoxItem
    {
        protected ErrorBoxItem(ChangedSymbol symbol)
        {
            Symbol = symbol;
            Status = symbol.Status;
        }

        [System.ComponentModel.Browsable(false)]
        public ChangedSymbol Symbol { get; }

        [System.ComponentModel.Browsable(false)]
        public string DBPath => Symbol.DBPath;

        [System.ComponentModel.Browsable(false)]
        public long PageNodeId => Symbol.PageNodeId;

        public string Page => Symbol.PageName;
        public string Location => Symbol.Location;
        public string Tag => Symbol.Tag;
        public ObjectDiff.eState Status { get; set; }

        /// <summary>The report kinds this item stands for.</summary>
        protected abstract IEnumerable<Category> Categories { get; }

        public void Apply()
        {
            ReportUpdator.UpdateReport(Symbol, Categories);
        }

        public void MoveTo()
        {
            new CrossPageTools { ProjectDBPath = DBPath }.FocusObject(PageNodeId, Symbol.Handle);
        }
    }
}
