/*
 * Holds the inputs and results shared by a two-entity calculation: two ISnapIn entities, two
 * picked points and a whole-line flag, plus cross, start and end result points. The picked points
 * and the flag are fixed once the protected constructor runs. The entities and the result points
 * stay settable, so a caller can fill in or replace them later.
 */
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
        /// <summary>
        /// Result points; each reads as Point3D.Undefined until it is assigned through its
        /// property.
        /// </summary>
        private Point3D _CrossPoint;
        private Point3D _StartPoint;
        private Point3D _EndPoint;

        /// <summary>The two entities, the points picked on them and whether whole lines are processed; no result yet.</summary>
        protected FilletChamferDataBase(ISnapIn entity1, ISnapIn entity2, Point3D pickedPoint1, Point3D pickedPoint2, bool processEntireLine)
        {
            _Entity1 = entity1;
            _Entity2 = entity2;
            _PickedPoint1 = pickedPoint1;
            _PickedPoint2 = pickedPoint2;
            _ProcessEntireLine = processEntireLine;
            _CrossPoint = Point3D.Undefined;
            _StartPoint = Point3D.Undefined;
            _EndPoint = Point3D.Undefined;
        }

        /// <summary>
        /// The entities can be replaced after construction, unlike the picked points, which stay as
        /// passed in.
        /// </summary>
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


        /// <summary>
        /// The setter does no checking, so any point, including Point3D.Undefined, is stored as
        /// given.
        /// </summary>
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
