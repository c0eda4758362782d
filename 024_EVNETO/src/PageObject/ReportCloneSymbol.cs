/*
 * Defines a symbol type whose XData holds only its app name (the runtime type name) and one 32-bit
 * integer 0. AppSave sets CurrentVersion and writes that buffer through the base class. AppLoad
 * accepts an empty version or that same version string and logs an error for any other. ParseXData
 * accepts every entry without storing it, so loading restores nothing specific to this type.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 帳票出力専用のシンボルで、Storeメソッドを実装しないことで
    /// CadDbへの保存が発生しないようにする
    /// </summary>
    public class ReportCloneSymbol : EVNETO.Common.Symbol.Symbol
    {
        #region constructor

        public ReportCloneSymbol()
        {
        }

        public ReportCloneSymbol(string handle)
            : base(handle)
        {
        }

        public ReportCloneSymbol(ObjectId id)
            : base(id)
        {
        }

        #endregion

        public override bool AppSave(Itjp.Ijcad.DatabaseServices.Transaction tran, Itjp.Ijcad.DatabaseServices.Database db)
        {
            // This is the same version string that AppLoad accepts alongside the empty version.
            CurrentVersion = "2015060501";

            return InternalAppSave(tran, db, CreateXData());
        }

        protected override ResultBuffer CreateXData()
        {
            // XDATAを作る
            var xData = new ResultBuffer();
            // GetType().Name is used rather than a fixed string, so a subclass registers under its
            // own name; AppLoad looks entries up by the same expression.
            XDataUtility.Add(xData, DxfCode.ExtendedDataRegAppName, GetType().Name);
            XDataUtility.Add(xData, DxfCode.ExtendedDataInteger32, 0);

            return xData;
        }

        public override bool AppLoad(Itjp.Ijcad.DatabaseServices.Transaction tran, Itjp.Ijcad.DatabaseServices.Database db)
        {
            if (!IsValid(db))
                return false;

            var dbObj = GetDBObject(tran, db, OpenMode.ForRead);
            if (!IsThisSymbol(dbObj))
                return false;

            var ret = false;
            switch (GetVersion(dbObj))
            {
                // An empty version is treated like the current one, so objects stored without a
                // version still load.
                case "":
                case "2015060501":
                    ret = InternalAppLoad(dbObj, GetType().Name);
                    break;
                default:
                    EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", GetVersion(dbObj));
                    return false;
            }
            return ret;
        }

        /// <summary>
        /// Returning true for every entry accepts any content and reads nothing back into fields.
        /// </summary>
        protected override bool ParseXData(string appName, int index, TypedValue value)
        {
            return true;
        }

        /// <summary>
        /// Nothing in this class assigns or reads Extent.
        /// </summary>
        public Extents3d Extent;
    }
}
