/*
 * A stretch circuit symbol drawn as a four-vertex polyline in model space, not as a block
 * reference. CreateSymbol makes the polyline with every vertex at the origin, transforms it by the
 * given coordinate system and adds it through InternalCreateSymbol. The real shape is set only
 * when AdjustSymbol places the four vertices around a base position. Stretching along the axis is
 * disabled: StretchAxis always returns false, and both constructors set IsStretchAxisDirection to
 * false.
 */
using System;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.GraphicsInterface;
using EVNETO.Common.Symbol;
using ITJVector3d = Itjp.Ijcad.Geometry.Vector3d;
using ITJPoint3d = Itjp.Ijcad.Geometry.Point3d;
using ITJColor = Itjp.Ijcad.Colors.Color;
using ITJColorMethod = Itjp.Ijcad.Colors.ColorMethod;
using ITJTolerance = Itjp.Ijcad.Geometry.Tolerance;

namespace EVNETO.PageObject
{
    public class SimpleTwistSymbol : StretchCircuitSymbol
    {
        /// <summary>
        /// outerWidth and innerWidth are the spans of the outer and inner vertex pairs centred on
        /// basePos. bufferHeight extends the inner pair beyond the given range.
        /// </summary>
        private const double outerWidth = 10;
        private const double innerWidth = 8;
        private const double bufferHeight = 2;

        /// <summary>
        /// The entity is appended to the model space record opened for write and registered with
        /// the transaction before it is wrapped. Only AppLoad is called here, not AppSave.
        /// </summary>
        private static SimpleTwistSymbol InternalCreateSymbol(Transaction tran, Database db, long pageNodeId, Polyline entity)
        {
            // エンティティをモデル空間のBlockRecordに追加.
            var blockTable = tran.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            var record = tran.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            record.AppendEntity(entity);
            tran.AddNewlyCreatedDBObject(entity, true);

            var block = new SimpleTwistSymbol(entity.ObjectId, pageNodeId);
            block.AppLoad(tran, db);

            return block;
        }

        public static SimpleTwistSymbol CreateSymbol(Transaction tran, Database db, Matrix3d cs, long pageNodeId)
        {
            SimpleTwistSymbol block = null;

            using (var polyLine = new Polyline(4))
            {
                //ポリラインの座標を設定する
                for (int i = 0; i < 4; i++)
                {
                    // These zero vertices are placeholders. AdjustSymbol overwrites indices 0 to
                    // 3, so it relies on exactly four vertices existing.
                    polyLine.AddVertexAt(i, new Point2d(), 0, 0, 0);
                }
                polyLine.TransformBy(cs);

                block = InternalCreateSymbol(tran, db, pageNodeId, polyLine);
            }

            return block;
        }

        public SimpleTwistSymbol(string handle, long pageNodeId) : base(handle, pageNodeId)
        {
            IsStretchAxisDirection = false;
        }
        public SimpleTwistSymbol(ObjectId objId, long pageNodeId) : base(objId, pageNodeId)
        {
            IsStretchAxisDirection = false;
        }

        /// <summary>
        /// Example, horizontal, with basePos 100, baseMin 0 and baseMax 50: the vertices become
        /// (95, 0), (96, -2), (104, 52) and (105, 50). A vertical symbol swaps each pair, giving
        /// (0, 95), (-2, 96), (52, 104) and (50, 105).
        /// </summary>
        public override bool AdjustSymbol(Transaction tran, Database db, double basePos, double baseMin, double baseMax)
        {
            var objId = this.GetObjectID(db);
            // A null or erased id, or an object that is not a Polyline, returns false before
            // anything is changed.
            if (objId.IsNull || objId.IsErased)
            {
                return false;
            }

            var polyLine = tran.GetObject(objId, OpenMode.ForWrite) as Polyline;
            if (polyLine == null)
            {
                return false;
            }

            // The along-axis value goes to X when horizontal and to Y otherwise. This lets one set
            // of vertex formulas serve both orientations. IsHorizontal defaults to true from the
            // base class.
            Func<double, double, Point2d> pointCreator = null;
            if (this.IsHorizontal)
            {
                pointCreator = (double primary, double secondary) => new Point2d(primary, secondary);
            }
            else
            {
                pointCreator = (double primary, double secondary) => new Point2d(secondary, primary);
            }

            var x1 = basePos - outerWidth / 2;
            var x2 = basePos - innerWidth / 2;
            var x3 = basePos + innerWidth / 2;
            var x4 = basePos + outerWidth / 2;
            var index = 0;
            polyLine.SetPointAt(index++, pointCreator(x1, baseMin));
            polyLine.SetPointAt(index++, pointCreator(x2, baseMin - bufferHeight));
            polyLine.SetPointAt(index++, pointCreator(x3, baseMax + bufferHeight));
            polyLine.SetPointAt(index++, pointCreator(x4, baseMax));

            return true;
        }

        public override bool StretchAxis(Transaction tran, Database db, ITJPoint3d pos)
        {
            // 無効
            return false;
        }
    }
}
