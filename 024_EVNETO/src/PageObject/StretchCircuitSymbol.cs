/*
 * A circuit symbol backed by a block reference that can be repositioned and rescaled to fit drawn
 * ranges. AdjustSymbol puts the insertion point at basePos on one axis and at the middle of a
 * range on the other, then rescales across to cover that range plus a buffer. StretchAxis
 * stretches the reference along the axis so that one edge reaches a picked coordinate.
 * IsHorizontal decides which coordinate plays which role in both methods. Each method gets the
 * block reference, upgrades it to write and changes its position and ScaleFactors directly. New
 * instances start horizontal with IsStretchAxisDirection true.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using ITJVector3d = Itjp.Ijcad.Geometry.Vector3d;
using ITJPoint3d = Itjp.Ijcad.Geometry.Point3d;
using ITJScale3d = Itjp.Ijcad.Geometry.Scale3d;

namespace EVNETO.PageObject
{
    public class StretchCircuitSymbol : CircuitSymbol
    {
        /// <summary>
        /// The buffer is added on each side of the range in AdjustSymbol, so a range from 0 to 20
        /// gives a target length of 24.
        /// </summary>
        private const double buffer = 2;

        /// <summary>
        /// 水平・垂直
        /// </summary>
        public bool IsHorizontal
        {
            get;
            set;
        }

        /// <summary>
        /// Stretch対象の軸は特性方向を向いて
        /// いるか、比率の高い方向を特性方向として
        /// ストレッチするか
        /// false : 比率の高い方向
        /// </summary>
        public bool IsStretchAxisDirection
        {
            get;
            protected set;
        }

        public StretchCircuitSymbol(string handle, long pageNodeId) : base(handle, pageNodeId)
        {
            this.InitStretchCircuitSymbol();
        }
        public StretchCircuitSymbol(ObjectId objId, long pageNodeId) : base(objId, pageNodeId)
        {
            this.InitStretchCircuitSymbol();
        }

        private void InitStretchCircuitSymbol()
        {
            this.IsHorizontal = true;
            this.IsStretchAxisDirection = true;
        }

        public override bool IsDevice()
        {
            return false;
        }

        public override bool IsWireElement()
        {
            return false;
        }

        /// <summary>
        /// Example, horizontal, with baseMin 10, baseMax 30 and basePos 50, starting at (0, 0): a1
        /// = 20, a2 = 24 and the offset is (50, 20, 0). If Bounds has no value, the reference is
        /// still moved, just not rescaled, and true is returned.
        /// </summary>
        public virtual bool AdjustSymbol(Transaction tran, Database db, double basePos, double baseMin, double baseMax)
        {
            var blockReference = GetBlockReference(tran, db);
            if (blockReference == null)
            {
                return false;
            }

            var a1 = (baseMin + baseMax) / 2;
            var a2 = (baseMax - baseMin) + buffer * 2;

            // The displacement moves the reference from its current position to the target, so
            // the result does not depend on where it starts.
            var position = blockReference.Position;
            var offset = IsHorizontal ? new ITJVector3d(basePos - position.X, a1 - position.Y, 0) : new ITJVector3d(a1 - position.X, basePos - position.Y, 0);
            blockReference.UpgradeOpen();
            blockReference.TransformBy(Matrix3d.Displacement(offset));
            var extents = blockReference.Bounds;
            if (extents.HasValue)
            {
                var diffVec = extents.Value.MaxPoint - extents.Value.MinPoint;
                // Bounds are read after the move. The cross-axis scale is multiplied by the target
                // length over the current extent, so an extent of 12 with a2 of 24 doubles it.
                var scale = blockReference.ScaleFactors;
                blockReference.ScaleFactors = IsHorizontal ? new ITJScale3d(scale.X, scale.Y * a2 / diffVec.Y, 1) : new ITJScale3d(scale.X * a2 / diffVec.X, scale.Y, 1);
            }

            return true;
        }

        /// <summary>
        /// Example, horizontal, with extents X from 0 to 10 and insertion X = 5. A pick at 20
        /// replaces the max edge: rate 2, midpoint 10, shift +5. A pick at 2 replaces the min edge:
        /// rate 0.8, midpoint 6, shift +1.
        /// </summary>
        public virtual bool StretchAxis(Transaction tran, Database db, ITJPoint3d pos)
        {
            var blockReference = GetBlockReference(tran, db);
            if (blockReference == null)
            {
                return false;
            }
            if (!blockReference.Bounds.HasValue)
            {
                return false;
            }

            // The same point tolerance rejects both flat extents and a near-zero stretch rate.
            var tolerance = Tolerance.Global.EqualPoint;

            var extents = blockReference.Bounds.Value;
            var point = blockReference.Position;
            var scale = blockReference.ScaleFactors;

            var orgPos = IsHorizontal ? pos.X : pos.Y;
            var point0 = IsHorizontal ? point.X : point.Y;
            var min0 = IsHorizontal ? extents.MinPoint.X : extents.MinPoint.Y;
            var max0 = IsHorizontal ? extents.MaxPoint.X : extents.MaxPoint.Y;

            var diff0 = max0 - min0;
            // Flat extents would make the rate divide by zero, so the method returns false first.
            if (diff0 < tolerance)
            {
                return false;
            }

            // The picked coordinate replaces the edge on its own side of the insertion point. A
            // pick that yields a negative or tiny length fails the rate check below.
            if (point0 < orgPos)
            {
                max0 = orgPos;
            }
            else
            {
                min0 = orgPos;
            }

            var diff1 = max0 - min0;
            var rate = diff1 / diff0;
            if (rate < tolerance)
            {
                return false;
            }

            // dif is the shift that moves the insertion coordinate to the midpoint of the new
            // edges.
            var orgP = (max0 + min0) / 2;
            var dif = orgP - point0;

            // The reference is opened for write only after every check has passed, so a false
            // result leaves it unchanged.
            blockReference.UpgradeOpen();
            blockReference.TransformBy(Matrix3d.Displacement(IsHorizontal ? new ITJVector3d(dif, 0, 0) : new ITJVector3d(0, dif, 0)));
            blockReference.ScaleFactors = IsHorizontal ? new ITJScale3d(scale.X * rate, scale.Y, 1) : new ITJScale3d(scale.X, scale.Y * rate, 1);
            return true;
        }
    }
}
