/*
 * Creates and stores a temporary connection-point marker by cloning a given block reference,
 * placing the clone at a given position in a given block table record, and recording a direction
 * with it. The direction is written as one 32-bit integer after the application-name entry that
 * TemporarySymbol.CreateXData puts first, and ParseXData reads it back by position. CreateSymbol
 * saves and then reloads the symbol, so its in-memory state is rebuilt from what was stored.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using ITJPoint3d = Itjp.Ijcad.Geometry.Point3d;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 接続点を示す記号
    /// </summary>
    class ConnectionPointSymbol : TemporarySymbol
    {
        public Direction PointDirection { get; private set; }

        /// <summary>
        /// The clone is appended to the record and registered with the transaction before it is
        /// wrapped, so the wrapper is built from an id already in the database.
        /// </summary>
        public static ConnectionPointSymbol CreateSymbol(Transaction tran, Database db, Matrix3d cs, ITJPoint3d pos, Direction direction, BlockReference blockReference, BlockTableRecord blockTableRecord)
        {
            SystemManager.Instance.LOGGER.Info("ConnectionPointSymbol生成処理開始");
            var block = blockReference.Clone() as BlockReference;
            block.Position = pos;
            blockTableRecord.AppendEntity(block);
            tran.AddNewlyCreatedDBObject(block, true);
            var symbol = new ConnectionPointSymbol(block.Id);
            if (symbol != null)
            {
                // "Temporary" is the layer that TemporarySymbol.ClearTemporaryLayer selects and
                // erases, so this marker goes away with the rest of that layer.
                symbol.Layer = "Temporary";
                symbol.PointDirection = direction;
                // Saving writes the direction into the extended data. Loading right after reads
                // the direction back, and also caches the block position through
                // TemporarySymbol.InternalAppLoad.
                symbol.AppSave(tran, db);
                symbol.AppLoad(tran, db);
            }
            SystemManager.Instance.LOGGER.InfoFormat("ConnectionPointSymbol生成処理終了 : handle={0}", symbol.Handle);
            return symbol;
        }

        public ConnectionPointSymbol() : base()
        {
        }

        public ConnectionPointSymbol(ObjectId objId) : base(objId)
        {
        }
        public ConnectionPointSymbol(string handle) : base(handle) { }

        public override bool AppSave(Transaction tran, Database db)
        {
            return InternalAppSave(tran, db, CreateXData());
        }

        protected override ResultBuffer CreateXData()
        {
            var rb = base.CreateXData();
            // The enum is stored as its int value, so changing the Direction numbering changes how
            // existing markers load.
            rb.Add(DxfCode.ExtendedDataInteger32, (int)PointDirection);
            return rb;
        }

        public override bool AppLoad(Transaction tran, Database db)
        {
            return InternalAppLoad(tran, db);
        }

        /// <summary>
        /// Entries are matched only by their index. Nothing is taken from index 0, index 1 becomes
        /// the direction, any other index is ignored, and every entry returns true.
        /// </summary>
        protected override bool ParseXData(string appName, int index, TypedValue value)
        {
            switch (index)
            {
                case 0:
                    {
                        break;
                    }
                case 1:
                    {
                        // The boxed value must hold an int, or the unboxing cast throws.
                        PointDirection = (Direction)(int)value.Value;
                        break;
                    }
            }
            return true;
        }
    }
}
