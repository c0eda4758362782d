namespace Takeoff.Reports
{
    /// <summary>
    /// Row kind in the site improvement tables; Subtotal and Total mark rows that add up other
    /// rows.
    /// </summary>
    public enum SiteImprovementOrSubgradeType
    {
        None,
        Subtotal,
        Total,
        SiteImprovement,
        Subgrade,
        MaterialCategory
    }
}
