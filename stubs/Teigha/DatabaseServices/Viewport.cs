// Stand-in for the CAD library's Teigha.DatabaseServices.Viewport: a paper-space window onto model space; its geometry and view are plain values.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class Viewport : Entity
    {
        public int Number { get; set; } = 2;
        public double CustomScale { get; set; } = 1.0;
        public Point3d CenterPoint { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public Point2d ViewCenter { get; set; }
        public Point3d ViewTarget { get; set; }
        public double TwistAngle { get; set; }
        public bool On { get; set; } = true;
        public bool Locked { get; set; }
        private readonly List<ObjectId> _frozenLayers = new List<ObjectId>();
        public ObjectIdCollection GetFrozenLayers() => new ObjectIdCollection(_frozenLayers.ToArray());
        public void FreezeLayersInViewport(IEnumerator<ObjectId> layerIds) { while (layerIds.MoveNext()) if (!_frozenLayers.Contains(layerIds.Current)) _frozenLayers.Add(layerIds.Current); }
        public override Extents3d GeometricExtents => new Extents3d(new Point3d(CenterPoint.X - Width / 2, CenterPoint.Y - Height / 2, 0), new Point3d(CenterPoint.X + Width / 2, CenterPoint.Y + Height / 2, 0));
    }
}
