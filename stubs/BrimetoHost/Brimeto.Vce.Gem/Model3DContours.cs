// Stand-in for Brimeto.Vce.Gem.Model3DContours of the host application's SDK: the set of contour lines made of a surface; enumerated, its contours.
using System.Collections;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Gem
{
    public class Model3DContours : Brimeto.Vce.Core.EntityBase, IEnumerable<ISnapIn>
    {
        public Model3DContours(uint serialNumber) : base(serialNumber) { }

        /// <summary>The contour lines of the set.</summary>
        public List<ISnapIn> Contours { get; } = new List<ISnapIn>();

        public IEnumerator<ISnapIn> GetEnumerator() => Contours.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
