using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVNETO.Common.EVNETOApp;
using Xunit;

namespace Evneto.Tests
{
    /// <summary>The catalogue's groups: copying and importing.</summary>
    public class MendsH5Tests
    {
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
    }
}
