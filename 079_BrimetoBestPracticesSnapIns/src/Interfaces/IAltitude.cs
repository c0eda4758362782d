/*
 * Exposes one settable altitude value, as a double, for implementing types.
 */
namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface IAltitude
    {
        double Altitude { get; set; }
    }
}
