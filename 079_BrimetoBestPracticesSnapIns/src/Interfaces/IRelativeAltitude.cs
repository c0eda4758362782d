/*
 * Exposes one settable relative altitude value, as a double, for implementers.
 */
namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface IRelativeAltitude
    {
        double RelativeAltitude { get; set; }
    }
}
