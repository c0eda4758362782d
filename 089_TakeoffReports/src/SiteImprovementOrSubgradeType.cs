/*
 * Classifies report rows as totals, subtotals, site improvements, subgrades, materials, AOIs or
 * surfaces; None is first, so an unset value defaults to None.
 */
namespace Takeoff.Reports
{
    public enum SiteImprovementOrSubgradeType
    {
        None,
        Subtotal,
        Total,
        SiteImprovement,
        Subgrade,
        MaterialCategory,
        // The row kinds the other report writers name.
        Material,
        ActualDisplay,
        FriendlyName,
        AoiStart,
        AOITotal,
        SiteImprovementStart,
        SiteImprovementContd,
        SiteImprovementTotal,
        SubgradeContd,
        Surface
    }
}
