using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVNETO.Common.EVNETOApp;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Xunit;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace Evneto.Tests
{
    /// <summary>Commands run on a page drawing: a project with one circuit page, made once by the wizard.</summary>
    public class PageTests
    {
        /// <summary>
        /// Static because xUnit makes a new instance for each test. The wizard runs once and every
        /// test shares the page.
        /// </summary>
        private static string _pageDwg;
        private static string _workDb;
        internal static System.Collections.Generic.List<Host.Window> WizardWindows;

        /// <summary>Walks the project wizard: a new project holding one circuit page on the shipped frame.</summary>
        private static DialogResult PageWizard(Host.Window w, string name, string folder, string page)
        {
            if (w.Form.GetType().Name != "FormWizardProject") return DialogResult.OK;
            // Each click moves one wizard page forward, so the clicks and the field settings must
            // follow the wizard's page order.
            void Next() => Host.Find<Button>(w.Form, "buttonNext").PerformClick();
            Next();
            Host.Find<RadioButton>(w.Form, "radioButtonNewProject").Checked = true;
            Next();
            Host.Find<TextBox>(w.Form, "textBoxProjectName").Text = name;
            Host.Find<TextBox>(w.Form, "textBoxProjectFolder").Text = folder;
            Next();
            Host.Find<RadioButton>(w.Form, "radioButtonCircuit").Checked = true;
            Next();
            Host.Find<TextBox>(w.Form, "textBoxPageName").Text = page;
            Next();
            // Index 0 is the first frame in the list.
            Host.Find<ComboBox>(w.Form, "comboBoxZuwaku").SelectedIndex = 0;
            Next();
            Next();
            Next();
            Next();
            Next();
            return w.Form.IsDisposed || !w.Form.Visible ? DialogResult.None : DialogResult.Cancel;
        }

        /// <summary>Makes the page once and opens it as the active drawing.</summary>
        internal static void OpenPage()
        {
            if (_pageDwg == null)
            {
                var projects = Path.Combine(Host.Home, "pages");
                Directory.CreateDirectory(projects);
                Host.Run("ProjectTreeManager", w => DialogResult.OK, out _);
                WizardWindows = Host.Run("EvnetoShowProjectWizard", w => PageWizard(w, "PG", projects, "A01"), out var error);
                Assert.Null(error);
                // Paths follow the project folder, then the project name, then the page name. The
                // work database is named EVNETO_ plus the project name.
                _pageDwg = Path.Combine(projects, "PG", "A01.dwg");
                _workDb = Path.Combine(projects, "PG", "EVNETO_PG.sqlite3");
            }
            // With no active document this is also true, so the page is opened.
            if (Application.DocumentManager.MdiActiveDocument?.Database.Filename != _pageDwg)
            {
                // Reopened from its file: the copy left open behind another drawing is closed first (one window a page).
                foreach (var stale in Application.DocumentManager.Cast<Itjp.Ijcad.ApplicationServices.Document>().Where(d => d.Database.Filename == _pageDwg).ToList())
                    stale.CloseAndDiscard();
                Application.DocumentManager.Open(_pageDwg);
            }
        }

        [Fact]
        public void TheWizardMakesAPageFromTheTemplateAndOpensIt()
        {
            OpenPage();

            Assert.True(File.Exists(_pageDwg));
            // The page is registered with the drawing kind the wizard gives (1) and is the current page.
            Assert.Equal(new[] { "A01.dwg:1" }, Host.Query(_workDb, "SELECT SavePath, KindID FROM CONF_StylePage").Select(r => r[0] + ":" + r[1]));
            Assert.Equal("A01", SystemManager.Instance.ProjectTreeManager.CurrentPage().Name);
            // The print layout of the page is set up without complaint: the wizard opened no other window.
            Assert.Equal(new[] { "FormWizardProject" }, WizardWindows.Select(w => w.Form.GetType().Name));
        }

        [Fact]
        public void PrintingThePageStopsAtItsPrinterWhichTheHostLacks()
        {
            OpenPage();
            // Finding the current page selects its project in the tree; printing takes the project's pages.
            SystemManager.Instance.ProjectTreeManager.CurrentPage();

            var windows = Host.Run("PrintLayout", w => DialogResult.OK, out var error);

            // The page's layout names no printer the host offers (the stand-in offers none), so it is listed as not printed.
            Assert.Null(error);
            Assert.Equal(new[] { "MessageBoxForm" }, windows.Select(w => w.Form.GetType().Name));
            // Carriage returns are removed so the text compares the same with either line ending.
            Assert.Equal("次のページの印刷に失敗しました：\n「A01.dwg」", windows[0].Text.Replace("\r", ""));
        }

        [Fact]
        public void TheSpecHolderPanelOpensBesideTheDrawing()
        {
            OpenPage();

            var windows = Host.Run("SpecHolder", w => DialogResult.Cancel, out var error);

            // A modeless panel: the command ends and leaves it open, owned by the drawing's window.
            Assert.Null(error);
            Assert.Empty(windows);
            var panel = System.Windows.Forms.Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "FormSpecHolder");
            Assert.True(panel.Visible);
            Assert.NotNull(panel.Owner);
            // Closed so later tests do not find a second panel open.
            panel.Close();
        }

        internal static DialogResult Cabinet(Host.Window w, string name)
        {
            if (w.Form.GetType().Name != "FormCabinet") return DialogResult.OK;
            Host.Find<TextBox>(w.Form, "textBoxName").Text = name;
            foreach (var n in new[] { "numW", "numH", "numD", "numDoorW", "numDoorH", "numDoorD" })
                Host.Find<NumericUpDown>(w.Form, n).Value = 100;
            Host.Find<NumericUpDown>(w.Form, "numT").Value = 2;
            Host.Find<CheckBox>(w.Form, "checkDrawDim").Checked = false;
            Host.Find<Button>(w.Form, "buttonOK").PerformClick();
            return w.Form.IsDisposed || !w.Form.Visible ? DialogResult.None : DialogResult.Cancel;
        }

        [Fact]
        public void ACabinetIsPlacedOnThePage()
        {
            OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            // Queued inputs answer the command's prompts in order; here, the insertion point.
            doc.Editor.ScriptedInput.Enqueue(new Point3d(50, 50, 0));

            var windows = Host.Run("AddCabinet", w => Cabinet(w, "BOX1"), out var error);

            Assert.Null(error);
            Assert.Equal("FormCabinet", windows.First().Form.GetType().Name);
            Assert.Contains(doc.Database.Objects.OfType<BlockReference>(), b => !b.IsErased && b.Position == new Point3d(50, 50, 0));
        }

        [Fact]
        public void ACabinetWithoutANameIsRefused()
        {
            OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            var before = doc.Database.Objects.OfType<BlockReference>().Count(b => !b.IsErased);

            var windows = Host.Run("AddCabinet", w => Cabinet(w, ""), out var error);

            // The window stays open (the test closes it) and nothing is placed.
            Assert.Null(error);
            Assert.Single(windows);
            Assert.Equal(before, doc.Database.Objects.OfType<BlockReference>().Count(b => !b.IsErased));
        }

        /// <summary>Fills the board window (name, front face, a 50 by 50 board, the location if given) and presses OK.</summary>
        internal static DialogResult Board(Host.Window w, string name, string location = null)
        {
            if (w.Form.GetType().Name != "FormBoard") return DialogResult.OK;
            // Reads FormBoard's private fields by name. If a field is renamed, GetField returns
            // null and the helper throws.
            T Field<T>(string field) => (T)w.Form.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(w.Form);
            Field<TextBox>("_name").Text = name;
            foreach (var (field, value) in new[] { ("_w", "50"), ("_h", "50"), ("_t", "2"), ("_posX", "10"), ("_posY", "10") })
                Field<TextBox>(field).Text = value;
            Field<ComboBox>("_face").SelectedIndex = 0;
            if (location != null) Field<TextBox>("_location").Text = location;
            // The OK button is found by its caption.
            Host.AllControls(w.Form).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            // This form counts as accepted when its DialogResult is OK, not when it is closed or
            // hidden.
            return w.Form.DialogResult == DialogResult.OK ? DialogResult.None : DialogResult.Cancel;
        }

        [Fact]
        public void ABoardIsAddedToACabinetAndNeedsAName()
        {
            OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            doc.Editor.ScriptedInput.Enqueue(new Point3d(800, 500, 0));
            Host.Run("AddCabinet", w => Cabinet(w, "BOXB"), out _);
            // Earlier tests place other blocks on the shared page, so this cabinet is found by its
            // distinct position.
            var cabinet = doc.Database.Objects.OfType<BlockReference>().Last(b => !b.IsErased && b.Position == new Point3d(800, 500, 0));

            // Pick the cabinet, fill the board window, then the insertion point.
            doc.Editor.ScriptedInput.Enqueue(cabinet.ObjectId);
            doc.Editor.ScriptedInput.Enqueue(new Point3d(810, 510, 0));
            var windows = Host.Run("AddBoard", w => Board(w, "B1"), out var error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormBoard" }, windows.Select(w => w.Form.GetType().Name));
            // The block name is made from the cabinet name, the board name and the face chosen at
            // index 0.
            Assert.Contains(doc.Database.Objects.OfType<BlockReference>(), b => !b.IsErased && b.Name == "Board-BOXB-B1-eFront" && b.Position == new Point3d(810, 510, 0));

            // Without a name the window stays open (the test closes it): nothing is placed and the page's wires stay.
            var blocks = doc.Database.Objects.OfType<BlockReference>().Count(b => !b.IsErased);
            var wires = doc.Database.Objects.OfType<Line>().Count(l => !l.IsErased);
            doc.Editor.ScriptedInput.Enqueue(cabinet.ObjectId);
            doc.Editor.ScriptedInput.Enqueue(new Point3d(810, 560, 0));
            windows = Host.Run("AddBoard", w => Board(w, ""), out error);
            // Inputs the refused command did not use are dropped so they cannot feed later
            // commands.
            doc.Editor.ScriptedInput.Clear();

            Assert.Null(error);
            Assert.Equal(new[] { "FormBoard" }, windows.Select(w => w.Form.GetType().Name));
            Assert.Equal(blocks, doc.Database.Objects.OfType<BlockReference>().Count(b => !b.IsErased));
            Assert.Equal(wires, doc.Database.Objects.OfType<Line>().Count(l => !l.IsErased));
        }

        [Fact]
        public void AWireIsDrawnBetweenTwoPoints()
        {
            OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            doc.Editor.ScriptedInput.Enqueue(new Point3d(20, 100, 0));
            doc.Editor.ScriptedInput.Enqueue(new Point3d(120, 100, 0));

            Host.Run("InsertSegment", w => DialogResult.Cancel, out var error);

            Assert.Null(error);
            Assert.Contains(doc.Database.Objects.OfType<Line>(), l => !l.IsErased
                && l.StartPoint == new Point3d(20, 100, 0) && l.EndPoint == new Point3d(120, 100, 0));
        }

        [Fact]
        public void AConnectionPointNeedsAFreeSymbolFirst()
        {
            OpenPage();
            // Only the transcript written after this point is searched, so output from earlier
            // commands cannot match.
            var before = Host.Transcript.Length;

            var windows = Host.Run("ConnectPoint", w => DialogResult.Cancel, out var error);

            Assert.Null(error);
            Assert.Empty(windows);
            Assert.Contains("フリーシンボル（矩形、多角形）を作図した後、コマンドを起動してください。", Host.Transcript.Substring(before));
        }

        [Fact]
        public void DeviceInsertionOpensItsWindowOnThePage()
        {
            OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            var before = doc.Database.Objects.Count();

            var windows = Host.Run("InsertDevice", w => DialogResult.Cancel, out var error);

            // Cancelled: nothing is inserted.
            Assert.Null(error);
            Assert.Equal(new[] { "FormInsertDevice" }, windows.Select(w => w.Form.GetType().Name));
            Assert.Equal(before, doc.Database.Objects.Count());
        }

        [Fact]
        public void TheReportWindowOpensForTheCurrentPage()
        {
            OpenPage();
            // The simple palette's report button reports the current page.
            EVNETO.GUI.UserCtrlSimple._isFromSimple = true;
            string folder = null;

            var windows = Host.Run("ReportOutput", w =>
            {
                folder = Host.Find<ComboBox>(w.Form, "comboFolder").Text;
                return DialogResult.Cancel;
            }, out var error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormOutput" }, windows.Select(w => w.Form.GetType().Name));
            // The folder box shows the project name.
            Assert.Equal("PG", folder);
            Assert.False(EVNETO.GUI.UserCtrlSimple._isFromSimple);
        }

        [Fact]
        public void TheCatalogueOpensOnTheShippedCatalogue()
        {
            OpenPage();
            var catalog = SystemManager.Instance.CatalogDBPath;
            string[] products = null;

            var windows = Host.Run("EditCatalog", w =>
            {
                products = Host.Find<DataGridView>(w.Form, "gridMain").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["MAKER"].Value + " " + r.Cells["CATALOGNO"].Value).ToArray();
                return DialogResult.Cancel;
            }, out var error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormCatalog" }, windows.Select(w => w.Form.GetType().Name));
            // The shipped catalogue's group holds two products, and closing without saving changes nothing.
            Assert.Equal(new[] { "MakerA RY-2C", "MakerA MC-10" }, products);
            // The count comes back as a long.
            Assert.Equal(2L, Host.Query(catalog, "SELECT COUNT(*) FROM JIS").Single()[0]);
        }

        [Fact]
        public void AScootedWireMovesAcrossItselfAndDragsItsJoinedWire()
        {
            OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            Line Wire(Point3d from, Point3d to)
            {
                doc.Editor.ScriptedInput.Enqueue(from);
                doc.Editor.ScriptedInput.Enqueue(to);
                Host.Run("InsertSegment", w => DialogResult.Cancel, out _);
                // The last line not erased is the one just drawn.
                return doc.Database.Objects.OfType<Line>().Last(l => !l.IsErased);
            }
            // A horizontal wire with a vertical wire going up from its right end.
            var wire = Wire(new Point3d(20, 300, 0), new Point3d(120, 300, 0));
            var riser = Wire(new Point3d(120, 300, 0), new Point3d(120, 400, 0));

            // Pick the horizontal wire and drag it 40 up (sideways movement is ignored); then end.
            doc.Editor.ScriptedInput.Enqueue(wire.ObjectId);
            doc.Editor.ScriptedInput.Enqueue(new Point3d(90, 340, 0));
            Host.Run("Scoot", w => DialogResult.Cancel, out var error);

            Assert.Null(error);
            // Only the vertical part of the drag applies: y goes from 300 to 340 and x stays the
            // same.
            Assert.Equal(new[] { new Point3d(20, 340, 0), new Point3d(120, 340, 0) }, new[] { wire.StartPoint, wire.EndPoint });
            // The riser's joined end follows to 340 while its far end stays at 400.
            Assert.Equal(new[] { new Point3d(120, 340, 0), new Point3d(120, 400, 0) }, new[] { riser.StartPoint, riser.EndPoint });
        }

        [Fact]
        public void AReportFormIsReadBackAfterAFrameIsSavedInItsDrawing()
        {
            // The utility type is found by name in the loaded assembly, and its static methods are
            // called with a null target.
            var utils = Host.Part.GetType("EVNETO.Common.Utility.DwgDictionaryUtils");
            object Call(string name, params object[] args) => utils.GetMethod(name).Invoke(null, args);
            var db = new Itjp.Ijcad.DatabaseServices.Database(true, true);
            void Save(string name, object info)
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    // Each save runs in its own committed transaction, so the load sees both.
                    Assert.True((bool)Call(name, tr, db, info));
                    tr.Commit();
                }
            }
            var report = new EVNETO.PageObject.ReportFormInfo { CategoryType = EVNETO.ProjectObject.SheetAttribute.Category.Buhin };

            // The frame saved last (its own version mark): the report form is still read.
            Save("SaveReportFormDictionary", report);
            Save("SaveZuwakuDictionary", new EVNETO.PageObject.ZuwakuInfo());
            Assert.Equal(report.CategoryType, ((EVNETO.PageObject.ReportFormInfo)Call("LoadReportFormDictionary", db))?.CategoryType);
        }
    }
}
