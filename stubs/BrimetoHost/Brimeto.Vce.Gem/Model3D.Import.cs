// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK (the members importers call): a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Gem
{
    public partial class Model3D
    {
        /// <summary>The members (lines, points) the surface is built through.</summary>
        public List<uint> Influences { get; } = new List<uint>();

        public void AddInfluences(ICollectionOfEntities influences)
        {
            foreach (var member in influences.ToList())
                if (!Influences.Contains(member.SerialNumber)) Influences.Add(member.SerialNumber);
        }

        /// <summary>The alignment the surface follows (0 when none), and whether it is built along it.</summary>
        public uint AlignmentSerialNumber { get; set; }
        public bool AlignmentBasedTin { get; set; }
    }
}
