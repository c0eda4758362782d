// Stand-in for Brimeto.Vce.Data.MobileMapping.Registration.IAdjustedTarget of the host application's SDK: a registration target and where the registration moved it.
using Brimeto.Vce.Coordinates;

namespace Brimeto.Vce.Data.MobileMapping.Registration
{
    public interface IAdjustedTarget
    {
        /// <summary>The target picked in the point cloud.</summary>
        Point Target { get; }

        /// <summary>The target at its adjusted position.</summary>
        Point AdjustedTarget { get; }
    }
}
