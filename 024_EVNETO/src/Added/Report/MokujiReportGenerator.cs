using EVNETO.ProjectObject;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Report
{
    /// <summary>
    /// Table of contents: one row per page of the current project, in project tree order, with
    /// the values of its project, its folder and itself (IJPROJ_*, IJFLD_*, IJPAGE_*).
    /// </summary>
    public class MokujiReportGenerator : ReportGenerator
    {
        /// <summary>
        /// Returns one PageNode per row, in the order the project tree yields them. An empty or
        /// missing PageNodeId condition means every page.
        /// </summary>
        public override IEnumerable<object> Generate(Dictionary<ConditionColumn, IEnumerable<object>> condition)
        {
            // Only Page nodes become rows. Folder and project nodes are reached later through
            // Ancestor.
            var pages = EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetPageNodeIdsFromCurrentWorkDB()
                .Where(n => n.Type == NodeId.NodeObjectType.Page);
            // The filter applies only when the PageNodeId entry exists and has at least one value.
            // An empty list selects all pages, not none.
            if (condition != null && condition.ContainsKey(ConditionColumn.PageNodeId) && condition[ConditionColumn.PageNodeId].Any())
            {
                // Values go through Convert.ToInt64, so boxed ints, longs and numeric strings all
                // match. A non-numeric value throws.
                var ids = new HashSet<long>(condition[ConditionColumn.PageNodeId].Select(o => System.Convert.ToInt64(o)));
                pages = pages.Where(p => ids.Contains(p.Id));
            }
            // Ids whose object is not a PageNode are dropped. ToList runs the query once, here.
            return pages.Select(p => p.GetObject()).OfType<PageNode>().Cast<object>().ToList();
        }

        /// <summary>
        /// Returns the nearest ancestor of the given type, starting at the page's parent. Returns
        /// null when there is none or the page has no Id.
        /// </summary>
        private static BaseNode Ancestor(PageNode page, NodeId.NodeObjectType type)
        {
            for (var id = page.Id?.Parent; id != null; id = id.Parent)
            {
                if (id.Type == type) { return id.GetObject(); }
            }
            return null;
        }

        protected override string GetCellValue(string colName, object obj)
        {
            var page = obj as PageNode;
            if (page == null) { return string.Empty; }
            // Column names match case-insensitively. A null name falls through to an empty cell.
            var tag = (colName ?? string.Empty).ToUpperInvariant();
            switch (tag)
            {
                case "IJPROJ_NAME": return Ancestor(page, NodeId.NodeObjectType.Project)?.Id.Name ?? string.Empty;
                case "IJPROJ_STANDARD": return Ancestor(page, NodeId.NodeObjectType.Project)?.Standard ?? string.Empty;
                case "IJPROJ_DESC": return Ancestor(page, NodeId.NodeObjectType.Project)?.Description ?? string.Empty;
                case "IJFLD_NAME": return Ancestor(page, NodeId.NodeObjectType.Folder)?.Id.Name ?? string.Empty;
                case "IJFLD_DESC": return Ancestor(page, NodeId.NodeObjectType.Folder)?.Description ?? string.Empty;
                case "IJPAGE_NAME": return page.Id.Name;
                // Invariant culture, so the numbers do not depend on the machine's locale.
                case "IJPAGE_SCALE1": return page.ScaleNumerator.ToString(CultureInfo.InvariantCulture);
                case "IJPAGE_SCALE2": return page.ScaleDenominator.ToString(CultureInfo.InvariantCulture);
                case "IJPAGE_NO": return page.PageNumber.ToString(CultureInfo.InvariantCulture);
                case "IJPAGE_DESC": return page.Description;
                case "IJPAGE_LOCATION": return page.Location;
                default: return string.Empty;
            }
        }

        public override string ParseCellValue(string colName, object obj)
        {
            // A null row gives an empty cell rather than reaching GetCellValue.
            if (obj == null)
            {
                return string.Empty;
            }

            return GetCellValue(colName, obj);
        }
    }
}
