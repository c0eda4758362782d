// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Hatch: a fill bounded by loops of entities.
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Exception = Itjp.Ijcad.Runtime.Exception;

namespace Itjp.Ijcad.DatabaseServices
{
    public class Hatch : Entity
    {
        private readonly List<ObjectId> _boundary = new List<ObjectId>();

        public string PatternName { get; private set; } = "SOLID";
        public HatchPatternType PatternType { get; private set; } = HatchPatternType.PreDefined;
        public double PatternScale { get; set; } = 1.0;
        public double PatternAngle { get; set; }
        public bool Associative { get; set; }
        public int NumberOfLoops { get; private set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;

        public void SetHatchPattern(HatchPatternType type, string name)
        {
            PatternType = type;
            PatternName = name;
        }

        public void AppendLoop(HatchLoopTypes loopType, ObjectIdCollection ids)
        {
            foreach (ObjectId id in ids)
            {
                if (id.IsNull) throw new Exception(ErrorStatus.NullObjectId);
                _boundary.Add(id);
            }
            NumberOfLoops++;
        }

        public void EvaluateHatch(bool underEstimateNumLines)
        {
            // Only the loop count is checked here; the real method also computes the pattern
            // lines.
            if (NumberOfLoops == 0) throw new Exception(ErrorStatus.InvalidInput, "A hatch needs a loop.");
        }

        public double Area => _boundary.Where(i => !i.IsErased).Select(i => i.Target).OfType<Region>().Sum(r => r.Area)
                              + _boundary.Where(i => !i.IsErased).Select(i => i.Target).OfType<Curve>().Sum(c => c.Area);

        public override Extents3d GeometricExtents
        {
            get
            {
                var e = new Extents3d();
                foreach (var id in _boundary.Where(i => !i.IsErased)) e.AddExtents(((Entity)id.Target).GeometricExtents);
                return e;
            }
        }

        protected override void TransformGeometry(Matrix3d m) { }
    }
}
