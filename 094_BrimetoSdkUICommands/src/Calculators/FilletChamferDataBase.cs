using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI.Commands.Calculators
{
    public abstract class FilletChamferDataBase
    {
        private ISnapIn _Entity1;
        private ISnapIn _Entity2;
        private readonly Point3D _PickedPoint1;
        private readonly Point3D _PickedPoint2;
        private readonly bool _ProcessEntireLine;
        private Point3D _CrossPoint;
        private Point3D _StartPoint;
        private Point3D _EndPoint;

        public ISnapIn Entity1
        {
            get { return _Entity1; }
            set { _Entity1 = value; }
        }


        public ISnapIn Entity2
        {
            get { return _Entity2; }
            set { _Entity2 = value; }
        }


        public Point3D PickedPoint1
        {
            get { return _PickedPoint1; }
        }


        public Point3D PickedPoint2
        {
            get { return _PickedPoint2; }
        }


        public bool ProcessEntireLine
        {
            get { return _ProcessEntireLine; }
        }


        public Point3D CrossPoint
        {
            get { return _CrossPoint; }
            set { _CrossPoint = value; }
        }


        public Point3D StartPoint
        {
            get { return _StartPoint; }
            set { _StartPoint = value; }
        }


        public Point3D EndPoint
        {
            get { return _EndPoint; }
            set { _EndPoint = value; }
        }

    }
}
