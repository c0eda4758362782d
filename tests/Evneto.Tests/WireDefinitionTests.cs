using System.Linq;
using System.Windows.Forms;
using EVNETO.Common.EVNETOApp;
using Xunit;

namespace Evneto.Tests
{
    public class WireDefinitionTests
    {
        private static DialogResult Enter(Host.Window w, params string[] names)
        {
            // Other windows, such as the refusal box, get OK so the run goes on.
            if (w.Form.GetType().Name != "FormCreateWireDefinition") return DialogResult.OK;
            var grid = Host.Find<DataGridView>(w.Form, "gridAtt");
            foreach (var name in names)
            {
                // Rows.Add() returns the new row's index, which is used to reach the row itself.
                var row = grid.Rows[grid.Rows.Add()];
                row.Cells["ClmName"].Value = name;
                row.Cells["ClmDesc"].Value = "test " + name;
            }
            Host.Find<Button>(w.Form, "btnRegist").PerformClick();
            // A refused entry leaves the window open.
            return w.Form.IsDisposed || !w.Form.Visible ? DialogResult.None : DialogResult.Cancel;
        }

        /// <summary>The master database the shipped profile names: the one built beside the tests.</summary>
        private static string MasterDB => System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Host.Part.Location), "EVNETO_Master.sqlite3");

        private static string[] WireTypes()
            => Host.Query(MasterDB, "SELECT WireName, Desc FROM M_WireStyleList ORDER BY WireName")
                .Select(r => r[0] + ":" + r[1]).ToArray();

        [Fact]
        public void WireTypesAreRegisteredInTheMasterDatabase()
        {
            // Start from no wire types, so a second run sees the same.
            Host.Query(MasterDB, "DELETE FROM M_WireStyleList");
            var windows = Host.Run("CreateWireDefinition", w => Enter(w, "IV-1.25", "IV-2.0"), out var error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormCreateWireDefinition" }, windows.Select(w => w.Form.GetType().Name));
            Assert.Equal(new[] { "IV-1.25:test IV-1.25", "IV-2.0:test IV-2.0" }, WireTypes());
        }

        [Fact]
        public void ATwiceEnteredNameIsRefusedAndNothingIsWritten()
        {
            // The check compares against whatever the table already holds, so it passes in any
            // test order.
            var before = WireTypes();

            var windows = Host.Run("CreateWireDefinition", w => Enter(w, "KIV-0.75", "KIV-0.75"), out var error);

            Assert.Null(error);
            // The refusal shows up as its own window, and the form stays open because registration
            // did not go through.
            Assert.Contains(windows, w => w.Text.StartsWith("同じ名称が入力されています。") && w.Text.Contains("行目"));
            Assert.Equal(before, WireTypes());
        }

        /// <summary>Adds the comments on the database window's comment tab and registers them (or turns to another tab).</summary>
        private static DialogResult Comments(Host.Window w, bool register, params string[] comments)
        {
            // Yes answers the prompt about an unregistered edit, so the tab change goes through
            // and the edit is dropped.
            if (w.Form.GetType().Name != "FormEditDataBase") return DialogResult.Yes;
            Host.Find<RadioButton>(w.Form, "rdbComment").Checked = true;
            var grid = Host.Find<DataGridView>(w.Form, "gridDatabase");
            // Rows added to the DataTable behind the binding show in the grid without typing into
            // cells.
            var table = (System.Data.DataTable)((BindingSource)grid.DataSource).DataSource;
            if (register)
            {
                // Each value fills the table's first column.
                foreach (var comment in comments) table.Rows.Add(comment);
                Host.Find<Button>(w.Form, "btnRegist").PerformClick();
            }
            else
            {
                // An edit in the grid, then a click on another tab.
                grid.Rows[0].Cells["Comment"].Value = comments[0];
                Host.Find<RadioButton>(w.Form, "rdbStandard").Checked = true;
            }
            return DialogResult.Cancel;
        }

        private static string[] CommentList() => Host.Query(MasterDB, "SELECT Comment FROM M_CommentList ORDER BY Comment").Select(r => (string)r[0]).ToArray();

        [Fact]
        public void CommentsAreRegisteredInTheMasterDatabase()
        {
            Host.Query(MasterDB, "DELETE FROM M_CommentList");

            var windows = Host.Run("EditDataBase", w => Comments(w, true, "盤内配線", "端子台"), out var error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormEditDataBase" }, windows.Select(w => w.Form.GetType().Name));
            // Ordinal order matches SQLite's default binary ordering of text. A culture-aware
            // order could put these names differently.
            Assert.Equal(new[] { "盤内配線", "端子台" }.OrderBy(c => c, System.StringComparer.Ordinal), CommentList());

            // Turning to another tab before registering an edit asks first; going on drops the edit.
            windows = Host.Run("EditDataBase", w => Comments(w, false, "予備"), out error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormEditDataBase", "MessageBoxForm" }, windows.Select(w => w.Form.GetType().Name));
            Assert.StartsWith("登録が未実行です。", windows[1].Text);
            // The list is unchanged, which shows the dropped edit was never written.
            Assert.Equal(new[] { "盤内配線", "端子台" }.OrderBy(c => c, System.StringComparer.Ordinal), CommentList());
        }
    }
}
