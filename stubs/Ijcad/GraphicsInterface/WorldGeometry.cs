// Stand-in for the CAD system's Itjp.Ijcad.GraphicsInterface.WorldGeometry: draws into the preview; it keeps the drawn entities, placed by the pushed transforms.
using System.Collections.Generic;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
namespace Itjp.Ijcad.GraphicsInterface
{
    public class WorldGeometry
    {
        private readonly Stack<Matrix3d> _transforms = new Stack<Matrix3d>();

        public List<Entity> Drawn { get; } = new List<Entity>();

        public Matrix3d ModelToWorldTransform => _transforms.Count == 0 ? Matrix3d.Identity : _transforms.Peek();

        public bool PushModelTransform(Matrix3d m)
        {
            _transforms.Push(ModelToWorldTransform * m);
            return true;
        }

        public bool PopModelTransform()
        {
            if (_transforms.Count == 0) return false;
            _transforms.Pop();
            return true;
        }

        public bool Draw(Entity entity)
        {
            Drawn.Add(entity.GetTransformedCopy(ModelToWorldTransform));
            return true;
        }

        public bool WorldLine(Point3d start, Point3d end)
        {
            Drawn.Add(new Line(start, end));
            return true;
        }
    }
}
