// Stand-in for the CAD library's Teigha.DatabaseServices.HatchLoop: one boundary loop of a hatch: edge curves, or a polyline of bulge vertices.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class HatchLoop
    {
        public HatchLoop(HatchLoopTypes loopType) { LoopType = loopType; }
        internal HatchLoop(HatchLoopTypes loopType, Curve2dCollection curves) { LoopType = loopType; Curves = curves; }
        internal HatchLoop(HatchLoopTypes loopType, BulgeVertexCollection polyline) { LoopType = loopType; Polyline = polyline; }
        public HatchLoopTypes LoopType { get; set; }
        public bool IsPolyline => (LoopType & HatchLoopTypes.Polyline) != 0;
        /// <summary>The edge curves; null for a polyline loop.</summary>
        public Curve2dCollection Curves { get; }
        public BulgeVertexCollection Polyline { get; } = new BulgeVertexCollection();
    }
}
