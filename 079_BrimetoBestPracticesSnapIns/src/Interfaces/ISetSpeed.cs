/*
 * Exposes one settable Speed value, as a double, for implementing types.
 */
namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface ISetSpeed
    {
        double Speed { get; set; }
    }
}
