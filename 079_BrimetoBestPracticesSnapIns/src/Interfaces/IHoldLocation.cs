/*
 * Exposes one settable Hold value, stored as a double, for implementers.
 */
namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface IHoldLocation
    {
        double Hold { get; set; }
    }

}
