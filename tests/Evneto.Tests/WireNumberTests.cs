using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Xunit;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace Evneto.Tests
{
    /// <summary>Wire numbers on the wizard's page: placed one by one (InsertSenban) and all at once (SenbanAutoSet).</summary>
    public class WireNumberTests
    {
        internal static Line Wire(Point3d from, Point3d to)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            doc.Editor.ScriptedInput.Enqueue(from);
            doc.Editor.ScriptedInput.Enqueue(to);
            Host.Run("InsertSegment", w => DialogResult.Cancel, out var error);
            Assert.Null(error);
            return doc.Database.Objects.OfType<Line>().Last(l => !l.IsErased);
        }

        /// <summary>Answers the wire-number window: OK with the number it offers, or with start when given.</summary>
        private static DialogResult Number(Host.Window w, int? start = null)
        {
            if (w.Form.GetType().Name != "FormSenban") return DialogResult.OK;
            if (start != null)
            {
                var control = Host.AllControls(w.Form).OfType<EVNETO.GUI.UserCtrlSenban>().Single();
                ((NumericUpDown)typeof(EVNETO.GUI.UserCtrlSenban).GetField("numStart", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control)).Value = start.Value;
            }
            Host.Find<Button>(w.Form, "btnOK").PerformClick();
            return w.Form.Visible ? DialogResult.Cancel : DialogResult.None;
        }

        /// <summary>The wire-number labels on the page with their numbers, by insertion point.</summary>
        internal static Dictionary<Point3d, string> Labels()
        {
            var db = Application.DocumentManager.MdiActiveDocument.Database;
            return db.Objects.OfType<BlockReference>().Where(b => !b.IsErased && b.Name.StartsWith("LineNumber_"))
                .ToDictionary(b => b.Position, b => DeviceTests.Attribute(b, "SENBAN"));
        }

        [Fact]
        public void WireNumbersArePlacedOnTheChosenWiresOneAfterAnother()
        {
            PageTests.OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            var a = Wire(new Point3d(20, 500, 0), new Point3d(120, 500, 0));
            var b = Wire(new Point3d(20, 520, 0), new Point3d(120, 520, 0));
            doc.Editor.ScriptedInput.Enqueue(a.ObjectId);
            doc.Editor.ScriptedInput.Enqueue(b.ObjectId);

            var windows = Host.Run("InsertSenban", w => Number(w), out var error);

            // Each wire gets the horizontal label, 0.5 above its start, the second numbered one after the first.
            Assert.Null(error);
            Assert.Equal(new[] { "FormSenban" }, windows.Select(w => w.Form.GetType().Name));
            var labels = Labels();
            var first = int.Parse(labels[new Point3d(20, 500.5, 0)]);
            Assert.Equal((first + 1).ToString(), labels[new Point3d(20, 520.5, 0)]);

            // A wire that has its number already is refused, and the command asks again (here: cancelled); nothing is placed.
            doc.Editor.ScriptedInput.Enqueue(a.ObjectId);
            var before = Host.Transcript.Length;
            windows = Host.Run("InsertSenban", w => Number(w), out error);

            Assert.Null(error);
            Assert.Contains("線番が設定していない配線を選択して下さい。", Host.Transcript.Substring(before));
            Assert.Equal(labels.Count, Labels().Count);
        }

        [Fact]
        public void WireNumbersAreGivenToEveryChosenWireAtOnce()
        {
            PageTests.OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            var a = Wire(new Point3d(200, 600, 0), new Point3d(300, 600, 0));
            var b = Wire(new Point3d(200, 620, 0), new Point3d(300, 620, 0));
            doc.Editor.ScriptedInput.Enqueue(new[] { a.ObjectId, b.ObjectId });
            // The window offers the page's first number; the next free one is asked for.
            var start = Labels().Values.Select(int.Parse).DefaultIfEmpty(0).Max() + 1;

            var windows = Host.Run("SenbanAutoSet", w => Number(w, start), out var error);

            // Both wires numbered at their middles, in page order (top down).
            Assert.Null(error);
            Assert.Equal(new[] { "FormSenban" }, windows.Select(w => w.Form.GetType().Name));
            var labels = Labels();
            Assert.Equal(new[] { start.ToString(), (start + 1).ToString() }, new[] { labels[new Point3d(250, 620.5, 0)], labels[new Point3d(250, 600.5, 0)] });

            // Choosing something that is no wire (a note on the page) numbers nothing.
            ObjectId note;
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(doc.Database.CurrentSpaceId, OpenMode.ForWrite);
                note = space.AppendEntity(new DBText { Position = new Point3d(200, 640, 0), TextString = "NOTE" });
                tr.AddNewlyCreatedDBObject(note.GetObject(OpenMode.ForRead), true);
                tr.Commit();
            }
            doc.Editor.ScriptedInput.Enqueue(new[] { note });
            windows = Host.Run("SenbanAutoSet", w => Number(w, start + 2), out error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormSenban" }, windows.Select(w => w.Form.GetType().Name));
            Assert.Equal(labels.Count, Labels().Count);
        }

        /// <summary>Answers SenbanSelectPageSet: the project's page ticked (or none), yes to saving, the offered number.</summary>
        private static DialogResult SelectedPages(Host.Window w, bool tick)
        {
            switch (w.Form.GetType().Name)
            {
                case "FormPageSelect":
                    Host.AllControls(w.Form).OfType<CheckedListBox>().Single().SetItemChecked(0, tick);
                    return DialogResult.OK;
                case "FormSenban":
                    return Number(w);
                default:
                    return DialogResult.Yes;
            }
        }

        [Fact]
        public void WireNumbersAreGivenToTheWiresOfTheChosenPages()
        {
            PageTests.OpenPage();
            var doc = Application.DocumentManager.MdiActiveDocument;
            Wire(new Point3d(400, 700, 0), new Point3d(500, 700, 0));
            Wire(new Point3d(400, 720, 0), new Point3d(500, 720, 0));

            var windows = Host.Run("SenbanSelectPageSet", w => SelectedPages(w, true), out var error);

            // The page's wires without a number get one each at their middles, in page order (top down).
            Assert.Null(error);
            Assert.Equal(new[] { "FormPageSelect", "MessageBoxForm", "FormSenban" }, windows.Select(w => w.Form.GetType().Name));
            var labels = Labels();
            var upper = int.Parse(labels[new Point3d(450, 720.5, 0)]);
            Assert.Equal((upper + 1).ToString(), labels[new Point3d(450, 700.5, 0)]);

            // With no page ticked nothing is numbered.
            Wire(new Point3d(400, 740, 0), new Point3d(500, 740, 0));
            windows = Host.Run("SenbanSelectPageSet", w => SelectedPages(w, false), out error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormPageSelect" }, windows.Select(w => w.Form.GetType().Name));
            Assert.Equal(labels.Count, Labels().Count);
        }
    }
}
