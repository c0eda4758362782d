/*
 * Base for display-only symbols on the "Temporary" layer, backed by block references. The static
 * helpers import a block from a drawing file under the project template directory and insert it.
 * ClearTemporaryLayer erases every entity the editor selects on that layer. Subclasses save
 * through InternalAppSave, which stamps the version tag. They load through InternalAppLoad, which
 * checks validity and version, runs the shared extended-data load and caches the block reference's
 * position. CreateXData starts the buffer with an application-name entry holding the runtime type
 * name, and subclasses such as ConnectionPointSymbol extend it.
 */
using System.IO;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;
using ITJVector3d = Itjp.Ijcad.Geometry.Vector3d;
using ITJPoint3d = Itjp.Ijcad.Geometry.Point3d;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 一時表示用記号：CAD上の表示機能のみを持つ
    /// </summary>
    class TemporarySymbol : Symbol
    {
        /// <summary>
        /// Set only by a successful InternalAppLoad, and the origin until then.
        /// </summary>
        private ITJPoint3d _position;

        /// <summary>
        /// The layer is created before insertion, and the callback places the block at pos. func
        /// turns the new id into a symbol. The layer is assigned only when func returns non-null,
        /// and a null result is passed straight through.
        /// </summary>
        protected static Symbol CreateBlockSymbolFromDwg(Transaction tran, Database db, Matrix3d cs, ITJPoint3d pos, string dwgPath, System.Func<ObjectId, Symbol> func)
        {
            var templatePath = Path.Combine(SystemManager.Instance.ProjectTreeManager.GetTemplateDir(), dwgPath);
            DwgInfoUtils.CreateLayer(tran, db, "Temporary");
            System.Action<BlockReference, ObjectId> action = (BlockReference block, ObjectId objId) =>
            {
                block.Position = pos;
            };
            var objId = DwgInfoUtils.CreateSymbolFromDwg(tran, db, cs, templatePath, action, true);
            var symbol = func.Invoke(objId);
            if (symbol != null)
            {
                symbol.Layer = "Temporary";
            }
            return symbol;
        }

        /// <summary>
        /// The block name is the file name without extension, so "parts/mark.dwg" becomes "mark".
        /// The reference is made at the origin, transformed by cs, and appended to model space
        /// opened for write.
        /// </summary>
        public static BlockReference CreateBlockReferenceFromDwg(Transaction tran, Database db, Matrix3d cs, ITJPoint3d pos, string dwgPath)
        {
            var templatePath = Path.Combine(SystemManager.Instance.ProjectTreeManager.GetTemplateDir(), dwgPath);
            DwgInfoUtils.CreateLayer(tran, db, "Temporary");
            var blockName = Path.GetFileNameWithoutExtension(templatePath);
            var id = DwgInfoUtils.ImportAsBlockRecord(tran, db, templatePath, blockName, true);
            var blkRef = new BlockReference(ITJPoint3d.Origin, id);

            var blockTableRecord = tran.GetObject(DwgInfoUtils.GetBlockTableRecordId(db, BlockTableRecord.ModelSpace, true), OpenMode.ForWrite) as BlockTableRecord;
            blkRef.TransformBy(cs);
            blockTableRecord.AppendEntity(blkRef);
            tran.AddNewlyCreatedDBObject(blkRef, true);
            return blkRef;
        }

        public static void ClearTemporaryLayer(Transaction tran, Editor editor)
        {
            // Any status other than OK, including an empty selection, returns without erasing
            // anything.
            var s = new SelectionFilter(new TypedValue[] { new TypedValue((int)DxfCode.LayerName, "Temporary") });
            var res = editor.SelectAll(s);
            if (res.Status != PromptStatus.OK)
            {
                return;
            }

            foreach (var id in res.Value.GetObjectIds())
            {
                // Each object is opened for read and upgraded to write only when it is an Entity.
                var entity = tran.GetObject(id, OpenMode.ForRead) as Entity;
                if (entity != null)
                {
                    entity.UpgradeOpen();
                    entity.Erase();
                }
            }
        }

        public TemporarySymbol() : base()
        {
        }

        public TemporarySymbol(ObjectId objId) : base(objId)
        {
        }
        public TemporarySymbol(string handle) : base(handle) { }

        public ITJPoint3d Position
        {
            get { return _position; }
        }

        /// <summary>
        /// The version tag is set before delegating to the base, so subclasses must save through
        /// this method for InternalAppLoad's version check to accept the result.
        /// </summary>
        protected bool InternalAppSave(Transaction tran, Database db, ResultBuffer rb)
        {
            this.CurrentVersion = "2015122001";
            return base.InternalAppSave(tran, db, rb);
        }

        protected override ResultBuffer CreateXData()
        {
            var rb = new ResultBuffer();
            rb.Add(DxfCode.ExtendedDataRegAppName, GetType().Name);
            return rb;
        }

        /// <summary>
        /// Invalid ids fail first. A version of "2015122001" or empty runs the base load under the
        /// type name. Any other version is logged and fails.
        /// </summary>
        protected bool InternalAppLoad(Transaction tran, Database db)
        {
            if (!IsValid(db))
            {
                return false;
            }

            var dbObj = GetDBObject(tran, db, OpenMode.ForRead);
            var version = GetVersion(dbObj);
            switch (version)
            {
                case "2015122001":
                case "":
                    {
                        if (!base.InternalAppLoad(dbObj, GetType().Name))
                        {
                            return false;
                        }
                    }
                    break;
                default:
                    {
                        SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", version);
                        return false;
                    }
            }

            // A non-block object returns false even after its extended data has parsed, and
            // _position keeps its previous value.
            var blockReference = dbObj as BlockReference;
            if (blockReference == null)
            {
                return false;
            }
            this._position = blockReference.Position;

            return true;
        }
    }
}
