/*
 * Adapts a point snap-in to the model's point interface. The constructor checks the wrapped object
 * once, and every member after that forwards to it. The proxy keeps no state of its own beyond
 * that one reference.
 */
using System;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Geometry;

namespace Brimeto.BestPractices.SnapIns.Model
{
    /// <summary>
    /// Specifies the <c>Model</c> representation of a <seealso cref="ISnapIn">point</seealso> SnapIn object.
    /// </summary>
    public class PointProxy : Brimeto.BestPractices.SnapIns.Interfaces.IPoint
    {
        private ISnapIn myPoint;

        /// <summary>
        /// Constructor.
        /// <param name="point">The <seealso cref="ISnapIn">point</seealso>.</param>
        /// </summary>
        public PointProxy(ISnapIn point)
        {
            // Null and wrong-type arguments are rejected here, so the IPoint cast in PointID
            // cannot fail later.
            if (point == null)
            {
                throw new ArgumentNullException("point", "NULL_POINT_ARG");
            }

            if (!(point is IPoint))
            {
                throw new ArgumentException("SNAPIN_POINT_OBJECT_OF_WRONG_INTERFACE");
            }

            myPoint = point;
        }
        string IPoint.PointID
        {
            get
            {
                return ((IPoint)myPoint).PointID;
            }
        }

        /// <summary>
        /// Position is read straight from the wrapped snap-in on every call and nothing is cached,
        /// so it always reflects that object's current coordinates.
        /// </summary>
        Point3D IPointLocation.Position
        {
            get
            {
                return ((IPointLocation)myPoint).Position;
            }
        }

        uint IUnique.SerialNumber
        {
            get
            {
                return myPoint.SerialNumber;
            }
        }

        public void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager)
        {
            ((ISnapIn)myPoint).DeleteState(concordance, transactionManager);
        }

        /// <summary>
        /// Notifications pass through unchanged, leaving their handling to the wrapped point.
        /// </summary>
        public void Message(NotificationMessage Msg, Object obj)
        {
            ((ISnapIn)myPoint).Message(Msg, obj);
        }
    }
}
