using EVNETO.PageObject;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// Places a resizable device like any symbol, then lets the user size it.
    /// </summary>
    public class ResizableSymbolInsertExecutor : DefaultSymbolInsertExecutor
    {
        private readonly SymbolResizeExecutor.eResizeType _type;

        public ResizableSymbolInsertExecutor(SymbolResizeExecutor.eResizeType type) : base(false)
        {
            _type = type;
        }

        public override SymbolInsertResult DoInsert(Document doc, Editor editor, string blockPath, PageSymbol prevSymbol)
        {
            var result = base.DoInsert(doc, editor, blockPath, prevSymbol);
            // Resizing starts only after a successful insert that returned a handle.
            if (result != null && result.IsOk && !string.IsNullOrEmpty(result.InsertedSymbolHandle))
            {
                ResizableDeviceSymbol symbol;
                // This transaction only looks up the symbol and is committed before Resize opens
                // its own.
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    symbol = new PageObjectFactory(tr, doc.Database, CurrentPage.Id.Id)
                        .GetPageSymbol(Common.Utility.DwgInfoUtils.ToObjectId(doc.Database, result.InsertedSymbolHandle)) as ResizableDeviceSymbol;
                    tr.Commit();
                }
                // A symbol that is not a ResizableDeviceSymbol stays as placed.
                if (symbol != null)
                {
                    new SymbolResizeExecutor(doc, CurrentPage).Resize(symbol, _type);
                }
            }
            // The insert result is returned as is, even when resizing was cancelled, and the
            // placed symbol stays.
            return result;
        }
    }
}
