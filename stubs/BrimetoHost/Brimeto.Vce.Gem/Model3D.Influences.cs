// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK (continued): the members a surface is built from (its influences: cross sections, breaklines, points).
using System.Collections.Generic;

namespace Brimeto.Vce.Gem
{
    public partial class Model3D
    {
        /// <summary>The serial numbers of the members the surface is built from.</summary>
        public List<uint> Influences { get; } = new List<uint>();

        /// <summary>Adds the members of the collection to what the surface is built from (each once).</summary>
        public void AddInfluences(Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities influences)
        {
            foreach (var member in influences)
            {
                if (!Influences.Contains(member.SerialNumber))
                    Influences.Add(member.SerialNumber);
            }
        }
    }
}
