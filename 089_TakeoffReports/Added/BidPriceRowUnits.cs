// The kinds of a bid price row (its Type) as the bid items
// sheet reads them; they are the site improvement kinds the report data writes into the rows.
namespace Takeoff.Reports
{
    internal enum BidPriceRowUnits
    {
        PolyUnits_Area = ImprovementQuantity.SiteImprovementType.Area,
        PolyUnits_Length = ImprovementQuantity.SiteImprovementType.Length,
        PolyUnits_Each = ImprovementQuantity.SiteImprovementType.Count,
    }
}
