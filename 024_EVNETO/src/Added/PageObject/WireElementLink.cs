using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>
    /// One link of a wire element: from which point to which, with the circuit symbols at its
    /// ends, and whether the wire is divided there.
    /// </summary>
    public interface WireElementLink
    {
        bool IsDivided();
        int GetLinkIndex();
        Point3d GetFromPoint();
        CircuitSymbol GetFromCircuitSymbol(Database db);
        Point3d GetToPoint();
        CircuitSymbol GetToCircuitSymbol(Database db);
    }
}
