// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK (the members the boring log panels call): the surface
// as the basic surface view (its name and a pick on it), and its influences by serial number.
using System.Collections;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Gem
{
    public partial class Model3D : IModel3DBasic
    {
        /// <summary>Whether the member of that serial number shapes the surface (an influence or a boundary).</summary>
        public bool IsInfluencedBy(uint serialNumber) => Influences.Contains(serialNumber) || Boundaries.Contains(serialNumber);

        /// <summary>Adds the members (snap-ins) among these to the surface's influences.</summary>
        public void AddInfluences(IEnumerable members)
        {
            foreach (var member in members.OfType<ISnapIn>().ToList())
                if (!Influences.Contains(member.SerialNumber)) Influences.Add(member.SerialNumber);
        }
    }
}
