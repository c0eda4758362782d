using System.Linq;
using System.Windows.Forms;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Xunit;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace Evneto.Tests
{
    /// <summary>Symbols drawn by the user: free symbols on the page (FreeSymbolRect) and symbol drawings (CreateSymbol).</summary>
    public class SymbolTests
    {
        /// <summary>
        /// Inserts the attributes the symbol window offers (the device attributes, from the manager database); a new free
        /// symbol is tagged FS1.
        /// </summary>
        private static DialogResult InsertAttributes(Host.Window w)
        {
            switch (w.Form.GetType().Name)
            {
                case "FormCreateSymbol":
                    Host.Find<Button>(w.Form, "btnInsertAtt").PerformClick();
                    return w.Form.Visible ? DialogResult.Cancel : DialogResult.None;
                case "FormEditPageSymbol":
                    // The new free symbol's attributes: its tag.
                    foreach (DataGridViewRow row in Host.Find<DataGridView>(w.Form, "gridAtt").Rows)
                        if ((string)row.Cells["ClmTag"].Value == "TAG") row.Cells["ClmTextString"].Value = "FS1";
                    Host.Find<Button>(w.Form, "btnOK").PerformClick();
                    return w.Form.DialogResult == DialogResult.OK ? DialogResult.None : DialogResult.Cancel;
                default:
                    // Yes: stop when no attribute was inserted.
                    return DialogResult.Yes;
            }
        }

        private static string[] Attributes(BlockReference block)
        {
            using (var tr = block.Database.TransactionManager.StartTransaction())
                return block.AttributeCollection.Cast<ObjectId>().Select(id => (AttributeReference)tr.GetObject(id, OpenMode.ForRead)).Select(a => a.Tag + "=" + a.TextString).ToArray();
        }

        [Fact]
        public void AFreeSymbolIsMadeFromARectangleWithTheOfferedAttributes()
        {
            PageTests.OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            // The corners, the base point, then where the attributes go.
            foreach (var p in new[] { new Point3d(900, 100, 0), new Point3d(940, 130, 0), new Point3d(900, 100, 0), new Point3d(920, 140, 0) })
                doc.Editor.ScriptedInput.Enqueue(p);

            var windows = Host.Run("FreeSymbolRect", InsertAttributes, out var error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormCreateSymbol", "FormEditPageSymbol" }, windows.Select(w => w.Form.GetType().Name));
            var symbol = doc.Database.Objects.OfType<BlockReference>().Last(b => !b.IsErased);
            Assert.Equal(new Point3d(900, 100, 0), symbol.Position);
            Assert.Equal(new[] { "TAG=FS1", "LOCATION=LOC01", "MAKER=", "CATALOGNO=" }, Attributes(symbol));

            // The page's other tests expect no free symbol on it.
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                tr.GetObject(symbol.ObjectId, OpenMode.ForWrite).Erase();
                tr.Commit();
            }
        }

        [Fact]
        public void AFreeSymbolIsMadeFromAnOutlineClosedWithEnter()
        {
            PageTests.OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            // Four vertices, Enter closes the outline, then the base point and where the attributes go.
            foreach (var p in new object[] { new Point3d(900, 100, 0), new Point3d(940, 100, 0), new Point3d(940, 130, 0), new Point3d(905, 130, 0), "",
                new Point3d(900, 100, 0), new Point3d(920, 140, 0) })
                doc.Editor.ScriptedInput.Enqueue(p);

            var windows = Host.Run("FreeSymbol", InsertAttributes, out var error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormCreateSymbol", "FormEditPageSymbol" }, windows.Select(w => w.Form.GetType().Name));
            var symbol = doc.Database.Objects.OfType<BlockReference>().Last(b => !b.IsErased);
            Assert.Equal(new Point3d(900, 100, 0), symbol.Position);
            Assert.Contains("TAG=FS1", Attributes(symbol));
            // The outline's temporary lines are gone from the page; the closing side runs straight down from the last vertex.
            Assert.DoesNotContain(doc.Database.Objects.OfType<Line>(), l => !l.IsErased && l.StartPoint == new Point3d(905, 130, 0));

            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                tr.GetObject(symbol.ObjectId, OpenMode.ForWrite).Erase();
                tr.Commit();
            }
        }

        [Fact]
        public void ASymbolDrawingGetsItsAttributesAndNotAPage()
        {
            // A new drawing becomes a symbol drawing.
            var doc = Application.DocumentManager.Add("acad.dwt");
            doc.Editor.ScriptedInput.Enqueue(new Point3d(0, -5, 0));

            var windows = Host.Run("CreateSymbol", InsertAttributes, out var error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormCreateSymbol" }, windows.Select(w => w.Form.GetType().Name));
            Assert.Equal(new[] { "TAG", "LOCATION", "MAKER", "CATALOGNO" },
                doc.Database.Objects.OfType<AttributeDefinition>().Where(a => !a.IsErased).Select(a => a.Tag));

            // A page drawing is refused before the window opens.
            PageTests.OpenPage();
            windows = Host.Run("CreateSymbol", InsertAttributes, out error);

            Assert.Null(error);
            Assert.Equal(new[] { "MessageBoxForm" }, windows.Select(w => w.Form.GetType().Name));
        }
    }
}
