// Members of EarthworkSummaryData's tables: the key a category
// line of the site improvement details is gathered under, and the value total of an area of interest's summary.
using System.Collections.Generic;

namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        public partial class SiteImprovementDetails
        {
            /// <summary>The category a category line stands for: its material category name when the site improvement names are
            /// reported (useSpec), else its site improvement or subgrade name.</summary>
            private static string GetCategory(Dictionary<string, SiteImprovementDetailsLine> currentAoiCategories,
                Dictionary<string, Dictionary<string, SiteImprovementDetailsLine>> siteImprovementsInCategoriesInAois,
                SiteImprovementDetailsLine currentAoi, bool useSpec)
            {
                string category = useSpec ? currentAoi.MaterialCategoryName : null;
                return string.IsNullOrEmpty(category) ? currentAoi.SiteImprovementOrSubgrade ?? string.Empty : category;
            }
        }

        public partial class AoiSummary
        {
            /// <summary>The value (cost) total of the area of interest; 0 when none is reported.</summary>
            public double m_ValueTotal = 0.0;
        }
    }
}
