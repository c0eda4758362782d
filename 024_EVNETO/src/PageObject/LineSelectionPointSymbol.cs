/*
 * Creates a line-selection-point marker as a block reference taken from a DWG file, then writes
 * its extended data and reads it back, so the object returned has been through both steps.
 * CreateSymbol hands the base CreateBlockSymbolFromDwg a factory that wraps the new object id in
 * this class. AppSave and AppLoad forward to the base Internal helpers: saving adds one 32-bit
 * integer after the base extended data, and loading accepts every item without keeping any of it.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;

using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>図面に配置された線上指示点表示のシンボルを生成する。</summary>
    internal class LineSelectionPointSymbol : TemporarySymbol
    {
        /// <summary>ブロック参照シンボルを生成する。</summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">空間を表すデータベース</param>
        /// <param name="cs">座標系</param>
        /// <param name="pos">位置座標</param>
        /// <returns>生成したシンボル</returns>
        public static LineSelectionPointSymbol CreateSymbol(Transaction tran, Database db, Matrix3d cs, Point3d pos)
        {
            SystemManager.Instance.LOGGER.Info("LineSelectionPointSymbol生成処理開始");

            // The factory lambda is what makes the base build this subclass. The `as` cast gives
            // null if the base returns null or another type, and then nothing is saved or loaded.
            LineSelectionPointSymbol ret = CreateBlockSymbolFromDwg(tran, db, cs, pos, "DWG\\LineSelectionPoint.dwg",
                                           objId => new LineSelectionPointSymbol(objId)) as LineSelectionPointSymbol;
            if (ret != null)
            {
                // Save comes before load because AppLoad reads back the extended data that AppSave
                // has just attached within the same transaction.
                ret.AppSave(tran, db);

                ret.AppLoad(tran, db);
            }

            // ret may be null here; the null-conditional logs an empty handle instead of throwing.
            SystemManager.Instance.LOGGER.InfoFormat("LineSelectionPointSymbol生成処理終了 : handle={0}", ret?.Handle);

            return ret;
        }

        public LineSelectionPointSymbol() { }
        public LineSelectionPointSymbol(ObjectId objId) : base(objId) { }
        public LineSelectionPointSymbol(string handle) : base(handle) { }
        
        public override bool AppSave(Transaction tran, Database db)
        {
            return InternalAppSave(tran, db, CreateXData());
        }
        
        protected override ResultBuffer CreateXData()
        {
            ResultBuffer rb = base.CreateXData();

            // Appends a fixed 32-bit integer 0 after whatever the base put in the buffer.
            // ParseXData below does not read it back.
            XDataUtility.Add(rb, DxfCode.ExtendedDataInteger32, 0);

            return rb;
        }

        public override bool AppLoad(Transaction tran, Database db)
        {
            return InternalAppLoad(tran, db);
        }

        /// <summary>
        /// Returning true for every item accepts all extended data without storing any field, so
        /// this class keeps no state of its own from it.
        /// </summary>
        protected override bool ParseXData(string appName, int index, TypedValue value)
        {
            return true;
        }
    }
}
