// Stand-in for Brimeto.Vce.Core.SubselectionTriangleList of the host application's SDK: the triangles of an entity
// selected on their own, by the mesh they belong to.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Core
{
    public class SubselectionTriangleList : ISelectionRelatedData
    {
        public SubselectionTriangleList(IDictionary<Guid, IReadOnlyList<int>> triangles)
        {
            Triangles = triangles;
        }

        public IDictionary<Guid, IReadOnlyList<int>> Triangles { get; }
    }
}
