/*
 * Lists the three responses a geofence can take when breached.
 */
namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public enum BreachActions {
        Loiter,
        ReturnToLand,
        FlightTerminate,
    }
}
