using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVNETO.Common.Ini;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using Xunit;

namespace Evneto.Tests
{
    public class MendsH6Tests
    {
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

        [Fact]
        public void ALocationFolderGoesUnderItsOwnParentNotADeeperNamesake()
        {
            // Location folders sort as "A_B", "B_C": the second makes B at the top, not under A.
            var root = new TreeNode("P1");
            ControlUtility.CreateNodeByPath(root, "A_B", "_");
            ControlUtility.CreateNodeByPath(root, "B_C", "_");

            Assert.Equal(new[] { "A", "B" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Empty(root.Nodes["A"].Nodes["B"].Nodes);
            Assert.Equal(new[] { "C" }, root.Nodes["B"].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void ADrawingsOwnerIsLookedUpPastAProjectWhoseDatabaseIsGone()
        {
            Host.Run("EleVersion", w => DialogResult.OK, out _);
            var userIni = new IniFile(Path.Combine(Host.AppData, "Properties", "User.ini"));
            userIni.SetValue("ProjectList", "Gone", Path.Combine(Host.Home, "gone", "EVNETO_Gone.sqlite3"));
            try
            {
                Assert.Null(ProjectUtility.GetDWGOwnerProject(Path.Combine(Host.Home, "elsewhere", "Page1.dwg")));
            }
            finally
            {
                userIni.DeleteKey("ProjectList", "Gone");
            }
        }
        [Fact]
        public void AReportFormIsReadBackAfterAFrameIsSavedInItsDrawing()
        {
            var utils = Host.Part.GetType("EVNETO.Common.Utility.DwgDictionaryUtils");
            object Call(string name, params object[] args) => utils.GetMethod(name).Invoke(null, args);
            var db = new Itjp.Ijcad.DatabaseServices.Database(true, true);
            void Save(string name, object info)
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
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
