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

            // A number in use is refused: the window says so and stays open (the test cancels it); nothing is placed.
            var c = Wire(new Point3d(20, 540, 0), new Point3d(120, 540, 0));
            doc.Editor.ScriptedInput.Enqueue(c.ObjectId);
            windows = Host.Run("InsertSenban", w => Number(w, first), out error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormSenban", "MessageBoxForm" }, windows.Select(w => w.Form.GetType().Name));
            Assert.StartsWith("この番号は既に使用されています。", windows[1].Text);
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
    }
}
