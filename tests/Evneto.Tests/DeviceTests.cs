using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Report;
using EVNETO.Report.Editor;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Xunit;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace Evneto.Tests
{
    /// <summary>
    /// A device from the shipped symbol library and catalogue placed on the page (InsertSymbol), and the parts list
    /// that reports it (ReportOutput).
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// Answers InsertSymbol's windows: the shipped relay symbol, linked to catalogue part catalogNo, tagged tag and
        /// made a primary (the parts list lists primaries).
        /// </summary>
        private static DialogResult InsertRelay(Host.Window w, string tag, string catalogNo)
        {
            switch (w.Form.GetType().Name)
            {
                case "FormInsertSymbol":
                    var tree = Host.Find<TreeView>(w.Form, "treeView");
                    tree.SelectedNode = tree.Nodes[0];
                    Host.Find<ListView>(w.Form, "lvSymbols").Items.Cast<ListViewItem>().Single(i => i.Text == "Relay").Selected = true;
                    // The list's context menu: insert the selected symbol.
                    ((ToolStripMenuItem)w.Form.GetType().GetField("menuFileOperationsInsertSymbol", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w.Form)).PerformClick();
                    break;
                case "FormEditPageSymbol":
                    Host.Find<Button>(w.Form, "btnCatalog").PerformClick();
                    foreach (DataGridViewRow row in Host.Find<DataGridView>(w.Form, "gridAtt").Rows)
                        if ((string)row.Cells["ClmTag"].Value == "TAG") row.Cells["ClmTextString"].Value = tag;
                    Host.Find<CheckBox>(w.Form, "cbPrimary").Checked = true;
                    Host.Find<Button>(w.Form, "btnOK").PerformClick();
                    break;
                case "FormCatalog":
                    var grid = Host.Find<DataGridView>(w.Form, "gridMain");
                    var part = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["CATALOGNO"].Value == catalogNo);
                    // Picking a part is a double click on its row.
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, part.Index) });
                    break;
                default:
                    return DialogResult.Cancel;
            }
            return w.Form.DialogResult == DialogResult.OK ? DialogResult.None : DialogResult.Cancel;
        }

        internal static BlockReference PlaceRelay(string tag, string catalogNo, Point3d at)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            doc.Editor.ScriptedInput.Enqueue(at);
            var windows = Host.Run("InsertSymbol", w => InsertRelay(w, tag, catalogNo), out var error);
            Assert.Null(error);
            Assert.Equal(new[] { "FormInsertSymbol", "FormEditPageSymbol", "FormCatalog" }, windows.Select(w => w.Form.GetType().Name));
            return doc.Database.Objects.OfType<BlockReference>().Last(b => !b.IsErased && b.Name == "Relay");
        }

        internal static string Attribute(BlockReference block, string tag)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            using (var tr = doc.Database.TransactionManager.StartTransaction())
                return block.AttributeCollection.Cast<ObjectId>().Select(id => (AttributeReference)tr.GetObject(id, OpenMode.ForRead)).Single(a => a.Tag == tag).TextString;
        }

        [Fact]
        public void ADeviceFromTheCatalogueIsPlacedWithItsAttributes()
        {
            PageTests.OpenPage();

            var relay = PlaceRelay("CR1", "RY-2C", new Point3d(200, 200, 0));

            // The symbol's block at the picked point; maker and model from the catalogue part, the location from the page.
            Assert.Equal(new Point3d(200, 200, 0), relay.Position);
            Assert.Equal(new[] { "CR1", "LOC01", "MakerA", "RY-2C" }, new[] { "TAG", "LOCATION", "MAKER", "CATALOGNO" }.Select(t => Attribute(relay, t)));
        }

        [Fact]
        public void InsertingWithNoSymbolChosenPlacesNothing()
        {
            PageTests.OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            var before = doc.Database.Objects.OfType<BlockReference>().Count(b => !b.IsErased);

            var windows = Host.Run("InsertSymbol", w =>
            {
                // Insert without picking a symbol from the list: the window stays open (the test then cancels it).
                ((ToolStripMenuItem)w.Form.GetType().GetField("menuFileOperationsInsertSymbol", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w.Form)).PerformClick();
                return w.Form.Visible ? DialogResult.Cancel : DialogResult.None;
            }, out var error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormInsertSymbol" }, windows.Select(w => w.Form.GetType().Name));
            Assert.Equal(before, doc.Database.Objects.OfType<BlockReference>().Count(b => !b.IsErased));
        }

        [Fact]
        public void TheDeviceLinkerNotesTheParentSymbolsOfTheGivenPagesOnly()
        {
            var workDb = Path.Combine(Host.Home, "linker-" + System.Guid.NewGuid().ToString("N") + ".sqlite3");
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(DeviceTests).Assembly.Location), "Template", "EVNETO_work.sqlite3"), workDb);
            Host.Query(workDb, "INSERT INTO DWG_PageSymbol (Handle, PageNodeId, Tag, LocationNo, IsParent) VALUES" +
                               " ('A1', 1, 'CR1', 'L1', 1), ('A2', 1, 'CR2', 'L1', 0), ('B1', 2, 'CR3', 'L1', 1), ('C1', 3, 'CR4', 'L2', 1)");

            // What the symbol-editing commands make before an edit: the parents whose devices follow them.
            var linker = new EVNETO.Command.Helper.DeviceAttributeLinker(workDb, new long[] { 1, 3 });

            var parents = ((System.Collections.IEnumerable)linker.GetType().GetField("_parents", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(linker)).Cast<object>();
            Assert.Equal(new[] { "A1:CR1", "C1:CR4" }, parents.Select(p => p.GetType().GetField("Handle").GetValue(p) + ":" + p.GetType().GetField("Tag").GetValue(p)).OrderBy(x => x));
        }

        /// <summary>Asks for the parts list of the current page as CSV in file, its columns tag, maker and model.</summary>
        private static DialogResult PartsList(Host.Window w, string file)
        {
            switch (w.Form.GetType().Name)
            {
                case "FormOutput":
                    Host.Find<RadioButton>(w.Form, "rdbBuhin1").Checked = true;
                    Host.Find<RadioButton>(w.Form, "rdbOutputCSV").Checked = true;
                    Host.Find<TextBox>(w.Form, "txtCSV").Text = file;
                    // OK stays disabled until the consistency check is confirmed.
                    Host.Find<CheckBox>(w.Form, "chkConsis").Checked = true;
                    Host.Find<Button>(w.Form, "btnOK").PerformClick();
                    break;
                case "FormCreateForm":
                    foreach (DataGridViewRow row in Host.Find<DataGridView>(w.Form, "gridBefore").Rows)
                        row.Selected = new[] { "TAG", "MAKER", "CATALOGNO" }.Contains(row.Cells[1].Value as string);
                    Host.Find<Button>(w.Form, "btnAdd").PerformClick();
                    Host.Find<Button>(w.Form, "btnInsert").PerformClick();
                    break;
                default:
                    return DialogResult.OK;
            }
            return w.Form.DialogResult == DialogResult.OK ? DialogResult.None : DialogResult.Cancel;
        }

        private static void PageWithDeviceAndWire()
        {
            PageTests.OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            PlaceRelay("CR7", "MC-10", new Point3d(400, 200, 0));
            doc.Editor.ScriptedInput.Enqueue(new Point3d(350, 250, 0));
            doc.Editor.ScriptedInput.Enqueue(new Point3d(450, 250, 0));
            Host.Run("InsertSegment", w => DialogResult.Cancel, out _);
            // Saving the page stores its objects in the project's work database, which the reports read.
            doc.Database.Save();
        }

        [Fact]
        public void ThePartsListOfThePageListsItsDevice()
        {
            PageWithDeviceAndWire();
            var file = Path.Combine(Host.Home, "parts-" + System.Guid.NewGuid().ToString("N") + ".csv");
            // The simple palette's report button reports the current page.
            EVNETO.GUI.UserCtrlSimple._isFromSimple = true;

            var windows = Host.Run("ReportOutput", w => PartsList(w, file), out var error);

            // (After writing, the command hands the file to the shell to open, which Mono can do only for programs:
            // under Mono a message box then reports "Access denied".)
            Assert.Null(error);
            Assert.True(windows.Take(2).Select(w => w.Form.GetType().Name).SequenceEqual(new[] { "FormOutput", "FormCreateForm" }), string.Join(" / ", windows.Select(w => w.Form.GetType().Name + ": " + w.Title + ": " + w.Text)));
            var lines = File.ReadAllLines(file, Encoding.GetEncoding("Shift_JIS"));
            Assert.Equal("器具番号,製造元,型番", lines[0]);
            Assert.Contains("CR7,MakerA,MC-10", lines);
        }

        [Fact]
        public void APartsListIntoAMissingFolderIsRefused()
        {
            PageWithDeviceAndWire();
            var file = Path.Combine(Host.Home, "no-such-folder", "parts.csv");
            EVNETO.GUI.UserCtrlSimple._isFromSimple = true;

            var windows = Host.Run("ReportOutput", w => w.Form.GetType().Name == "FormOutput" ? PartsList(w, file) : DialogResult.OK, out var error);

            // The output window says so and stays open (the test closes it); nothing is written.
            Assert.Null(error);
            Assert.Equal(new[] { "FormOutput", "MessageBoxForm" }, windows.Select(w => w.Form.GetType().Name));
            Assert.StartsWith("出力先のフォルダが存在しません。", windows[1].Text);
            Assert.False(Directory.Exists(Path.GetDirectoryName(file)));
        }

        [Fact]
        public void SavingThePageStoresItsDevices()
        {
            PageTests.OpenPage();
            var a = PlaceRelay("S1", "RY-2C", new Point3d(600, 300, 0));
            var b = PlaceRelay("S2", "MC-10", new Point3d(640, 300, 0));

            var windows = Host.Run("EvnetoSave", w => DialogResult.OK, out var error);

            // Both devices are rows of the project's work database.
            Assert.Null(error);
            Assert.Empty(windows);
            var workDb = EVNETO.Common.EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path;
            var rows = Host.Query(workDb, "SELECT Handle, Tag, CatalogNo FROM DWG_PageSymbol").Select(r => string.Join(" ", r)).ToList();
            Assert.Contains(a.Handle + " S1 RY-2C", rows);
            Assert.Contains(b.Handle + " S2 MC-10", rows);
        }

        /// <summary>
        /// Puts the device of the primary symbol tagged tag on board B1 of cabinet BOXC at the point, with InsertDevice:
        /// its window's choice goes to the command line as InsertToBoardBlock and its answers, which the test types. The
        /// CAD system would first open the board's block for in-place editing (-REFEDIT, through a native call the
        /// stand-in lacks); here the user has it open already (REFEDITNAME names it, which InsertToBoardBlock takes
        /// without opening it again) and closes it after the command.
        /// </summary>
        private static void PutOnBoard(string tag, Point3d at)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            var windows = Host.Run("InsertDevice", w =>
            {
                w.Form.Controls.OfType<ComboBox>().Single().SelectedItem = "BOXC / B1";
                w.Form.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Single(i => i.Text == tag).Selected = true;
                w.Form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                return DialogResult.None;
            }, out var error);
            Assert.Null(error);
            Assert.Equal(new[] { "FormInsertDevice" }, windows.Select(w => w.Form.GetType().Name));
            foreach (var answer in Host.Transcript.Split('\n').Last(l => l.StartsWith("Command: InsertToBoardBlock ")).Split(' ').Skip(2))
                doc.Editor.ScriptedInput.Enqueue(answer);
            doc.Editor.ScriptedInput.Enqueue(at);
            Application.SetSystemVariable("REFEDITNAME", "Board-BOXC-B1-eFront");
            try
            {
                windows = Host.Run("InsertToBoardBlock", w => DialogResult.Cancel, out error);
            }
            finally
            {
                Application.SetSystemVariable("REFEDITNAME", "");
            }
            Assert.Null(error);
            Assert.Empty(windows);
        }

        [Fact]
        public void TheCircuitOfADeviceOnABoardIsPlacedFromTheBoardsList()
        {
            PageTests.OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            PlaceRelay("S1", "RY-2C", new Point3d(600, 300, 0));
            PlaceRelay("S2", "MC-10", new Point3d(640, 300, 0));
            doc.Editor.ScriptedInput.Enqueue(new Point3d(800, 500, 0));
            Host.Run("AddCabinet", w => PageTests.Cabinet(w, "BOXC"), out _);
            doc.Editor.ScriptedInput.Enqueue(doc.Database.Objects.OfType<BlockReference>().Last(b => !b.IsErased && b.Name == "__CABI_BOXC__").ObjectId);
            doc.Editor.ScriptedInput.Enqueue(new Point3d(810, 510, 0));
            Host.Run("AddBoard", w => PageTests.Board(w, "B1", "LOC01"), out _);
            PutOnBoard("S1", new Point3d(820, 520, 0));
            PutOnBoard("S2", new Point3d(840, 520, 0));
            // The user gives both catalogue parts their circuit drawing: the shipped relay symbol.
            var catalog = EVNETO.Common.EVNETOApp.SystemManager.Instance.CatalogDBPath;
            Host.Query(catalog, $"UPDATE JIS SET Circuit = '{Path.Combine(Path.GetDirectoryName(typeof(DeviceTests).Assembly.Location), "Symbol", "Relay.dwg")}'");
            string[] listed = null;
            doc.Editor.ScriptedInput.Enqueue(new Point3d(300, 150, 0));
            try
            {
                var windows = Host.Run("InsertCircuitOfDevice", w =>
                {
                    if (w.Form.GetType().Name != "FormCircuitShape") return DialogResult.OK;
                    var grid = Host.Find<DataGridView>(w.Form, "dgvCircuitShapes");
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", new[] { 4, 5, 7, 9 }.Select(i => r.Cells[i].Value))).ToArray();
                    // OK with no device chosen asks for one (the message box), then S2's is chosen.
                    grid.ClearSelection();
                    Host.Find<Button>(w.Form, "btnOK").PerformClick();
                    grid.Rows[System.Array.IndexOf(listed, "BOXC B1 S2 MC-10")].Selected = true;
                    Host.Find<Button>(w.Form, "btnOK").PerformClick();
                    return DialogResult.None;
                }, out var error);

                // The board's two devices are listed (other tests' boards on the page may list them too); the chosen one's
                // circuit symbol goes on the page with its location and part (the attribute window, answered OK, counts
                // the tag on as it is set to).
                Assert.Null(error);
                Assert.Equal(new[] { "BOXC B1 S1 RY-2C", "BOXC B1 S2 MC-10" }, listed.Where(l => l.StartsWith("BOXC ")));
                Assert.Equal(new[] { "FormCircuitShape", "MessageBoxForm", "FormEditPageSymbol" }, windows.Select(w => w.Form.GetType().Name));
                Assert.Equal("回路図シンボルを１つ選択してください。", windows[1].Text);
                var circuit = doc.Database.Objects.OfType<BlockReference>().Last(b => !b.IsErased && b.Name == "Relay");
                Assert.Equal(new Point3d(300, 150, 0), circuit.Position);
                Assert.Equal(new[] { "LOC01", "MakerA", "MC-10" }, new[] { "LOCATION", "MAKER", "CATALOGNO" }.Select(t => Attribute(circuit, t)));
            }
            finally
            {
                Host.Query(catalog, "UPDATE JIS SET Circuit = NULL");
            }
        }

        /// <summary>Runs the consistency check's palette with only the given check ticked; its result and the symbols listed.</summary>
        private static (string Result, string[] Listed, List<Host.Window> Windows) Check(string table)
        {
            var grid = Host.Find<DataGridView>((Form)EVNETO.Command.CmdCheckConsistency.check.TopLevelControl, "gridCheck");
            foreach (DataGridViewRow row in grid.Rows) row.Cells["ClmCheck"].Value = (string)row.Cells["ClmTable"].Value == table;
            var run = Host.Find<Button>((Form)grid.TopLevelControl, "btnRun");
            var windows = Host.Answering(() => run.PerformClick(), w => DialogResult.OK);
            var result = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells["ClmTable"].Value == table)?.Cells["ClmResult"].Value as string;
            var listed = Host.Find<DataGridView>((Form)grid.TopLevelControl, "gridResult").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["Handle"].Value + " " + r.Cells["Label"].Value).ToArray();
            return (result, listed, windows);
        }

        [Fact]
        public void TheConsistencyCheckFindsTwoDevicesWithOneTag()
        {
            PageTests.OpenPage();
            var a = PlaceRelay("K9", "RY-2C", new Point3d(600, 100, 0));
            var b = PlaceRelay("K9", "RY-2C", new Point3d(640, 100, 0));

            // The command saves the open pages (after asking) and opens the check palette.
            var windows = Host.Run("CheckConsistency", w => DialogResult.Yes, out var error);
            Assert.Null(error);
            Assert.Equal(new[] { "MessageBoxForm" }, windows.Select(w => w.Form.GetType().Name));
            var check = Check("CHK_TagOverlap");

            Assert.Equal(new[] { "チェック完了しました。" }, check.Windows.Select(w => w.Text));
            Assert.Equal("適合箇所あり", check.Result);
            Assert.Equal(new[] { a.Handle + " K9", b.Handle + " K9" }, check.Listed);

            // With no check ticked there is nothing to run: the run button is disabled.
            var panel = EVNETO.Command.CmdCheckConsistency.check;
            foreach (DataGridViewRow row in Host.Find<DataGridView>((Form)panel.TopLevelControl, "gridCheck").Rows) row.Cells["ClmCheck"].Value = false;
            panel.changeButtonStatus();
            Assert.False(Host.Find<Button>((Form)panel.TopLevelControl, "btnRun").Enabled);
        }

        // The catalogue's groups: copying, importing and merging.

        /// <summary>A copy of the shipped catalogue (group JIS), so the other tests see it unchanged.</summary>
        private static string CatalogueCopy()
        {
            Host.Run("EleVersion", w => DialogResult.OK, out _);
            var path = Path.Combine(Host.Home, "catalog-" + Guid.NewGuid().ToString("N") + ".sqlite3");
            File.Copy(SystemManager.Instance.CatalogDBPath, path);
            return path;
        }

        /// <summary>The catalogue's classes are internal: they are reached by name.</summary>
        private static Type Catalog(string name) => Host.Part.GetType("EVNETO.Catalog." + name, true);

        private static object Call(Type type, object target, string method, params object[] args) =>
            type.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public).Invoke(target, args);

        [Fact]
        public void ACopiedGroupKeepsEachValueInItsColumn()
        {
            var catalog = CatalogueCopy();
            Host.Query(catalog, "UPDATE JIS SET HEIGHT = 10, DEPTH = 20, HOLEX = 30, SPEC = 'S', Circuit = 'C.dwg'");

            var manager = Catalog("CatalogManager");
            Assert.True((bool)Call(manager, Activator.CreateInstance(manager, catalog), "CopyGroup", "JIS", "JIS2"));

            const string columns = "SEQNUMBER, MAKER, CATALOGNO, HEIGHT, DEPTH, HOLEX, SPEC, Circuit";
            var copied = Host.Query(catalog, $"SELECT {columns} FROM JIS2 ORDER BY SEQNUMBER").Select(r => string.Join(" ", r)).ToList();
            Assert.Equal(2, copied.Count);
            Assert.Equal(Host.Query(catalog, $"SELECT {columns} FROM JIS ORDER BY SEQNUMBER").Select(r => string.Join(" ", r)), copied);
        }

        [Fact]
        public void AGroupWithAHyphenInItsNameIsImported()
        {
            var file = Path.Combine(Host.Home, "import-" + Guid.NewGuid().ToString("N") + ".sqlite3");
            Host.Query(file, "CREATE TABLE [AB-1] (SEQNUMBER INTEGER, MAKER TEXT, CATALOGNO TEXT)");
            Host.Query(file, "INSERT INTO [AB-1] VALUES (1, 'MakerB', 'TB-4')");
            var main = new DataTable();
            main.Columns.Add("SEQNUMBER", typeof(long));
            main.Columns.Add("MAKER", typeof(string));
            main.Columns.Add("CATALOGNO", typeof(string));

            Assert.True((bool)Call(Catalog("CatalogManager"), null, "ImportFromSQLite", file, main, new DataTable(), new DataTable()));

            Assert.Equal(new[] { "MakerB TB-4" }, main.Rows.Cast<DataRow>().Select(r => r["MAKER"] + " " + r["CATALOGNO"]));
        }

        private static void Exec(string database, string sql)
        {
            using (var connection = DataTableMerger.CreateConnection(database))
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void AMergedCatalogueKeepsTheColumnsItsSourceLacks()
        {
            var folder = Path.Combine(Host.Home, "merge-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var target = Path.Combine(folder, "target.sqlite3");
            var source = Path.Combine(folder, "source.sqlite3");
            Exec(target, "CREATE TABLE Parts (MAKER TEXT, CATALOGNO TEXT, HEIGHT REAL, NOTE TEXT); INSERT INTO Parts VALUES ('MakerA', 'RY-2C', 10, 'keep');");
            Exec(source, "CREATE TABLE Parts (MAKER TEXT, CATALOGNO TEXT, HEIGHT REAL); INSERT INTO Parts VALUES ('MakerA', 'RY-2C', 20);");

            var merger = new DataTableMerger(target, "Parts");
            string error = null;
            Assert.True(merger.LoadCurrentData(ref error), error);
            Assert.True(merger.MergeData(source, false, ref error), error);
            merger.Update();

            var row = Host.Query(target, "SELECT HEIGHT, NOTE FROM Parts WHERE CATALOGNO = 'RY-2C'").Single();
            Assert.Equal(20.0, Convert.ToDouble(row[0]));
            Assert.Equal("keep", row[1]);
        }

        /// <summary>One page of a report set, with the rows its editor holds.</summary>
        private class Page : IReportEditor
        {
            public DataTable Report { get; }
            public Page(params string[] names)
            {
                Report = new DataTable();
                Report.Columns.Add("NO");
                Report.Columns.Add("NAME");
                foreach (var name in names) Report.Rows.Add(null, name);
                Report.AcceptChanges();
            }
            public DataTable Parse() => Report;
        }

        [Fact]
        public void AReportSetJoinsItsPagesWithoutTheRowsDeletedOnTheFirst()
        {
            var first = new Page("K1", "K2", "K3");
            first.Report.Rows[1].Delete();
            var set = new ReportSetEditor(new[] { first, new Page("K4") });

            var table = set.Parse();

            Assert.Equal(new[] { "1:K1", "2:K3", "3:K4" }, table.Rows.Cast<DataRow>().Select(r => r["NO"] + ":" + r["NAME"]));
        }
    }
}
