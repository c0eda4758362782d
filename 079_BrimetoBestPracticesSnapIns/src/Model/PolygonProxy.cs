/*
 * Adapts a polygon snap-in to the model's IPolygon interface by holding one checked reference.
 * Serial number, polyseg computation, deletion and notifications are all forwarded to that
 * reference. No results are cached, so each call goes to the wrapped object.
 */
using System;
using Brimeto.BestPractices.SnapIns.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.BestPractices.SnapIns.Model
{
    /// <summary>
    /// Specifies the <c>Model</c> representation of a <seealso cref="ISnapIn">polygon</seealso> SnapIn object.
    /// </summary>
    public class PolygonProxy : IPolygon
    {
        private ISnapIn myPolygon;

        /// <summary>
        /// Constructor.
        /// <param name="polygon">The <seealso cref="ISnapIn">polygon</seealso>.</param>
        /// </summary>
        public PolygonProxy(ISnapIn polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon", "NULL_POLYGON_ARG");
            }

            // A null argument raises ArgumentNullException and an object without IPolyseg raises
            // ArgumentException, both naming the polygon parameter. Either way, construction fails
            // before any proxy exists.
            if (!(polygon is IPolyseg))
            {
                throw new ArgumentException("SNAPIN_POLYGON_OBJECT_OF_WRONG_INTERFACE", "polygon");
            }

            myPolygon = polygon;
        }

        uint IUnique.SerialNumber
        {
            get
            {
                return myPolygon.SerialNumber;
            }
        }

        PolySeg IHorizontalPolyseg.ComputePolySeg()
        {
            return ((IHorizontalPolyseg)myPolygon).ComputePolySeg();
        }

        /// <summary>
        /// This overload passes the caller's coordinate system through, letting the wrapped polygon
        /// compute its outline in that system instead of the way the parameterless overload does.
        /// </summary>
        PolySeg IHorizontalPolyseg.ComputePolySeg(ICoordinateSystemDefinition coordinateSystem)
        {
            return ((IHorizontalPolyseg)myPolygon).ComputePolySeg(coordinateSystem);
        }

        PolySeg IVerticalPolyseg.ComputeVerticalPolySeg()
        {
            return ((IVerticalPolyseg)myPolygon).ComputeVerticalPolySeg();
        }

        public void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager)
        {
            myPolygon.DeleteState(concordance, transactionManager);
        }

        public void Message(NotificationMessage Msg, Object obj)
        {
            myPolygon.Message(Msg, obj);
        }
    }
}
