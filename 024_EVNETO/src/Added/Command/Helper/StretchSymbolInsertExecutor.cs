using EVNETO.PageObject;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// Places a stretchable circuit symbol like any symbol, then stretches it along its axis to a
    /// point the user picks.
    /// </summary>
    public class StretchSymbolInsertExecutor : DefaultSymbolInsertExecutor
    {
        public StretchSymbolInsertExecutor() : base(false)
        {
        }

        public override SymbolInsertResult DoInsert(Document doc, Editor editor, string blockPath, PageSymbol prevSymbol)
        {
            var result = base.DoInsert(doc, editor, blockPath, prevSymbol);
            if (result != null && result.IsOk && !string.IsNullOrEmpty(result.InsertedSymbolHandle))
            {
                // The stretch runs after the insert is committed, so a cancelled stretch leaves
                // the symbol as placed.
                Stretch(doc, editor, result.InsertedSymbolHandle);
            }
            return result;
        }

        protected void Stretch(Document doc, Editor editor, string handle)
        {
            var db = doc.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var symbol = new PageObjectFactory(tr, db, CurrentPage.Id.Id)
                    .GetPageSymbol(Common.Utility.DwgInfoUtils.ToObjectId(db, handle)) as StretchCircuitSymbol;
                // Returning without Commit discards this transaction.
                if (symbol == null) { return; }
                // With AllowNone, pressing Enter gives a status other than OK, and nothing is
                // stretched.
                var res = editor.GetPoint(new PromptPointOptions("\n伸縮先の点を指定:") { AllowNone = true });
                if (res.Status != PromptStatus.OK) { return; }
                // Commits only when StretchAxis reports success; otherwise the transaction is
                // disposed uncommitted.
                if (symbol.StretchAxis(tr, db, res.Value))
                {
                    symbol.AppSave(tr, db);
                    tr.Commit();
                }
            }
        }
    }
}
