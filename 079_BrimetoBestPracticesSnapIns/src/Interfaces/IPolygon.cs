using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    /// <summary>
    /// A project polygon seen through the snap-in: its serial number and its line.
    /// </summary>
    public interface IPolygon : IPolyseg, IHorizontalPolyseg, IVerticalPolyseg, ISnapIn
    {
    }
}
