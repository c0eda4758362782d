using EVNETO.Command.Helper;
using EVNETO.Common.EVNETOApp;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Cable
{
    /// <summary>
    /// Places the symbols of a cable at points the command has worked out (no dragging): the
    /// cable symbol itself (its line set to the given direction, then its attributes edited), or
    /// a terminal symbol on the cable line.
    /// </summary>
    public class CableSymbolInsertExecutor : SymbolInsertExecutor
    {
        private readonly bool _isCable;
        private readonly Point3d _position;
        private readonly Vector3d? _direction;

        public CableSymbolInsertExecutor(PageNode page, bool isCable, Point3d position, Vector3d? direction)
        {
            CurrentPage = page;
            _isCable = isCable;
            _position = position;
            _direction = direction;
        }

        /// <summary>
        /// One document lock and one transaction cover the whole insert. Every early return leaves
        /// without Commit, so a cancelled attribute dialog or a failed symbol creation leaves
        /// nothing in the drawing.
        /// </summary>
        public override SymbolInsertResult DoInsert(Document doc, Editor ed, string path, PageSymbol prevSymbol)
        {
            var db = doc.Database;
            long pageId = CurrentPage.Id.Id;
            using (doc.LockDocument())
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var ucs = ed.CurrentUserCoordinateSystem;
                string handle;
                if (_isCable)
                {
                    var cable = CableSymbol.CreateCableSymbolFromDwg(tr, db, ucs, path, pageId);
                    var block = cable.GetBlockReference(tr, db, OpenMode.ForWrite);
                    // Shifts the block by the gap between its current insertion point and
                    // _position, so it lands on _position wherever the creation put it.
                    block.TransformBy(Matrix3d.Displacement(_position - block.Position));
                    if (_direction.HasValue)
                    {
                        // Only the direction counts here. The line is passed as running from the
                        // origin to the origin plus the vector, not from _position.
                        cable.ChangeCableLine(tr, db, Point3d.Origin, Point3d.Origin + _direction.Value);
                    }
                    // Saved before the attribute form opens. Cancelling the form still discards
                    // this save, because the transaction is then never committed.
                    cable.AppSave(tr, db);
                    if (CmdInsertCable.ShowFormEditAttributes(tr, db, cable) == SymbolEditTool.SymbolEditStatus.Canceled)
                    {
                        SystemManager.Instance.LOGGER.Info("ケーブル属性設定キャンセル：処理終了");
                        return SymbolInsertResult.CancelResult;
                    }
                    handle = cable.Handle;
                }
                else
                {
                    var symbol = new PageObjectFactory(tr, db, pageId).CreatePageSymbolFromDwg(ucs, path);
                    if (symbol == null) { return SymbolInsertResult.CancelResult; }
                    symbol.SetPosition(tr, db, _position);
                    symbol.AppSave(tr, db);
                    handle = symbol.Handle;
                }
                // Reached only when either branch has produced a saved symbol.
                tr.Commit();
                return new SymbolInsertResult { IsOk = true, IsContinue = false, InsertedSymbolHandle = handle };
            }
        }

        /// <summary>Places a copy of the symbol at the position.</summary>
        public override SymbolInsertResult DoInsert(Document doc, Editor ed, PageSymbol srcSymbol)
        {
            var db = doc.Database;
            using (doc.LockDocument())
            using (var tr = db.TransactionManager.StartTransaction())
            {
                // The copy uses the source symbol's block name.
                var copy = new PageObjectFactory(tr, db, CurrentPage.Id.Id)
                    .CopyPageSymbol(ed.CurrentUserCoordinateSystem, srcSymbol.GetBlockName(tr, db), srcSymbol);
                if (copy == null) { return SymbolInsertResult.CancelResult; }
                copy.SetPosition(tr, db, _position);
                copy.AppSave(tr, db);
                tr.Commit();
                return new SymbolInsertResult { IsOk = true, IsContinue = false, InsertedSymbolHandle = copy.Handle };
            }
        }
    }
}
