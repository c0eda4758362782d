using System;
using System.IO;
using System.Linq;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Microsoft.Data.Sqlite;
using StandardContents.CreateContents;
using StandardContents.CreateContents.ShapedSteel;
using StandardContents.Data.ShapedSteel;
using Xunit;

namespace Ijcad.Tests
{
    public class StandardContentsTests
    {
        /// <summary>
        /// The pick point is the only queued answer. The transaction commits only on OK when commit
        /// is true and aborts otherwise. The out ids are taken either way.
        /// </summary>
        private static CreateStandardContentsBlock.InsertResult Place(StandardContentsParameter p, Point3d at, out ObjectId blockId, out ObjectIdCollection inserted, bool commit = true)
        {
            var doc = Ijcad.Runner.CommandRunner.ActiveDocument();
            doc.Editor.ScriptedInput.Clear();
            doc.Editor.ScriptedInput.Enqueue(at);
            using (var tr = doc.TransactionManager.StartTransaction())
            using (var op = new CreateStandardContentsBlock(doc, tr, p))
            {
                Assert.True(op.CreateBlockReference());
                var res = op.InsertBlockReference();
                blockId = op.BlockId;
                inserted = op.InsertedIds;
                // An abort also undoes the block definition that CreateBlockReference made.
                if (res == CreateStandardContentsBlock.InsertResult.OK && commit) tr.Commit();
                else tr.Abort();
                return res;
            }
        }

        [Fact]
        public void GmsteelCommandStopsAtItsWpfWindowUnderMono()
        {
            var doc = Drawing.New();
            var error = Drawing.Run(typeof(CreateStandardContentsBlock).Assembly, "GMSTEEL");
            // WPF does not run on Mono, so the dialog cannot open; nothing is drawn.
            Assert.NotNull(error);
            // Searches the whole database, so any block reference left behind fails the test.
            Assert.DoesNotContain(doc.Database.Objects, o => o is BlockReference);
        }

        [Fact]
        public void ShippedSizesFillTheSizeListsAndAPickedHBeamIsPlacedWithItsSizes()
        {
            Drawing.New();
            // The dialog's panels list the names of their kind's rows from the shipped StandardContents.db
            // (HBeamsSteel: the rows whose IsExternal matches the outside-size check box).
            var data = new ShapedSteelDataList();
            // Loads every kind. A kind with no table in the file comes back empty rather than
            // failing.
            foreach (ShapedSteelType t in Enum.GetValues(typeof(ShapedSteelType))) data.LoadDatabase(t);
            // TSteel and BulbFlats may be empty; every other kind must have rows.
            Assert.All(data.DataList.Where(d => d.Key != ShapedSteelType.TSteel && d.Key != ShapedSteelType.BulbFlats), d => Assert.NotEmpty(d.Value));
            var hbeams = data.DataList[ShapedSteelType.HBeams].Cast<HBeamsData>().ToList();
            // Compares the exact order, so reordering the database rows breaks this check.
            Assert.Equal(new[] { "H100x100x6x8", "H150x150x7x10", "H200x100x5.5x8", "H200x200x8x12", "H300x150x6.5x9", "H300x300x10x15", "H400x200x8x13" },
                hbeams.Where(h => !h.IsExternal).Select(h => h.Name));

            // A picked size fills the size boxes, and OK hands them on as HBeamsSteel.GetSteelParameter does.
            var row = hbeams.Single(h => h.Name == "H200x100x5.5x8");
            // The block name below is the kind, an underscore, then this "StandardsName - Name"
            // text. With false, the name has no CenterLine suffix.
            var p = new HBeamsParameter("H形鋼", $"{row.StandardsName} - {row.Name}", row.H, row.B, row.T1, row.T2, row.R, false);
            Assert.Equal(CreateStandardContentsBlock.InsertResult.OK, Place(p, new Point3d(500, 0, 0), out var blockId, out var ids));

            Assert.Equal("H形鋼_JIS - H200x100x5.5x8", ((BlockTableRecord)blockId.GetObject(OpenMode.ForRead)).Name);
            var ext = ((BlockReference)ids[0].GetObject(OpenMode.ForRead)).GeometricExtents;
            // Width 100 = B and height 200 = H, so the web stands vertical at scale 1.
            Assert.Equal(100, ext.MaxPoint.X - ext.MinPoint.X, 9);
            Assert.Equal(200, ext.MaxPoint.Y - ext.MinPoint.Y, 9);
        }

        [Fact]
        public void EqualAngleBlockIsDefinedOnceAndPlacedScaledAtThePickedPoint()
        {
            var doc = Drawing.New();
            // A leg of 50 at scale 2 gives 100 × 100 extents.
            var p = new EqualAngleParameter("等辺山形鋼", "JIS - L50x50x6", 50, 6, 6.5, 4.5) { Scale = 2 };

            Assert.Equal(CreateStandardContentsBlock.InsertResult.OK, Place(p, new Point3d(100, 100, 0), out var blockId, out var ids));
            // Placing the same parameter again must reuse the existing definition.
            Assert.Equal(CreateStandardContentsBlock.InsertResult.OK, Place(p, new Point3d(300, 100, 0), out var blockId2, out _));

            Assert.Equal(blockId, blockId2);
            var block = (BlockTableRecord)blockId.GetObject(OpenMode.ForRead);
            Assert.Equal("等辺山形鋼_JIS - L50x50x6", block.Name);
            // The definition holds nine entities; changing how the section is drawn changes this
            // count.
            Assert.Equal(9, block.Cast<ObjectId>().Count());
            var reference = (BlockReference)ids[0].GetObject(OpenMode.ForRead);
            var ext = reference.GeometricExtents;
            // The picked point (100, 100) becomes the minimum corner, and 50 × 2 reaches 200.
            Assert.Equal(100, ext.MinPoint.X, 9);
            Assert.Equal(100, ext.MinPoint.Y, 9);
            Assert.Equal(200, ext.MaxPoint.X, 9);
            Assert.Equal(200, ext.MaxPoint.Y, 9);
            // Both placements stay references to the one shared definition.
            Assert.Equal(2, doc.Database.Objects.OfType<BlockReference>().Count());
        }

        [Fact]
        public void ExplodedHBeamWithCenterLineIsCentredOnItsWeb()
        {
            Drawing.New();
            // With IsExplode set, the inserted ids are loose entities rather than a block
            // reference.
            var p = new HBeamsParameter("H形鋼", "JIS - H200x100", 200, 100, 5.5, 8, 8, true) { IsExplode = true };

            Assert.Equal(CreateStandardContentsBlock.InsertResult.OK, Place(p, new Point3d(0, 0, 0), out var blockId, out var ids));

            Assert.EndsWith(StandardContentsBlock.CenterLine, ((BlockTableRecord)blockId.GetObject(OpenMode.ForRead)).Name);
            var parts = ids.Cast<ObjectId>().Select(i => (Entity)i.GetObject(OpenMode.ForRead)).ToList();
            // Seventeen entities, counting the centre line.
            Assert.Equal(17, parts.Count);
            var center = parts.OfType<Line>().Single(l => l.Linetype == StandardContentsBlock.CenterLinetype);
            // The centre line runs on x = 0 from 3 below the base to 3 past the 200 height, giving
            // -3 to 203.
            Assert.Equal(new Point3d(0, -3, 0), center.StartPoint);
            Assert.Equal(new Point3d(0, 203, 0), center.EndPoint);
            var ext = new Extents3d();
            parts.Where(e => e != center).ToList().ForEach(e => ext.AddExtents(e.GeometricExtents));
            // Without the centre line the parts span ±50, half of B, centred on the web at the
            // picked x = 0.
            Assert.Equal(-50, ext.MinPoint.X, 9);
            Assert.Equal(50, ext.MaxPoint.X, 9);
        }

        [Fact]
        public void RoundBarWithCenterLineGetsItsOwnBlockBesideThePlainOne()
        {
            Drawing.New();
            Assert.Equal(CreateStandardContentsBlock.InsertResult.OK, Place(new RoundBarParameter("丸鋼", "φ20", 20, false), new Point3d(0, 0, 0), out var plainId, out _));
            Assert.Equal(CreateStandardContentsBlock.InsertResult.OK, Place(new RoundBarParameter("丸鋼", "φ20", 20, true), new Point3d(50, 0, 0), out var centreId, out _));

            // The same size name with a different centre-line flag must give a separate
            // definition.
            Assert.NotEqual(plainId, centreId);
            var centre = (BlockTableRecord)centreId.GetObject(OpenMode.ForRead);
            Assert.EndsWith(StandardContentsBlock.CenterLine, centre.Name);
            Assert.Equal(3, centre.Cast<ObjectId>().Count());
        }

        [Fact]
        public void CancelledInsertionLeavesNoBlockBehind()
        {
            var doc = Drawing.New();
            var p = new RoundBarParameter("丸鋼", "φ20", 20, false);
            // Nothing is queued, so the point prompt gets no answer and the insertion reports
            // Cancel.
            doc.Editor.ScriptedInput.Clear();
            using (var tr = doc.TransactionManager.StartTransaction())
            using (var op = new CreateStandardContentsBlock(doc, tr, p))
            {
                Assert.True(op.CreateBlockReference());
                Assert.Equal(CreateStandardContentsBlock.InsertResult.Cancel, op.InsertBlockReference());
                tr.Abort();
            }
            var table = (BlockTable)doc.Database.BlockTableId.GetObject(OpenMode.ForRead);
            Assert.False(table.Has(p.Name));
        }

        [Fact]
        public void CatalogueRowsAreReadFromTheContentsDatabase()
        {
            // A unique name, so a file left behind by an earlier run cannot clash.
            var path = Path.Combine(Path.GetTempPath(), $"sc-{Guid.NewGuid():N}.db");
            // DatabasePath is static. Other tests read the shipped file, so the old value is put
            // back in finally.
            var old = ShapedSteelDataList.DatabasePath;
            try
            {
                using (var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path }.ToString()))
                {
                    c.Open();
                    using (var cmd = c.CreateCommand())
                    {
                        // Only the EqualAngel table is created. HBeams has none, which gives the
                        // empty-kind case below.
                        cmd.CommandText = "CREATE TABLE EqualAngel (Name TEXT, Standards TEXT, StandardsName TEXT, AB REAL, T REAL, R1 REAL, R2 REAL)";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "INSERT INTO EqualAngel VALUES ($n, 'JIS G 3192', 'JIS', $ab, 6, 6.5, 4.5)";
                        cmd.Parameters.AddWithValue("$n", "L50x50x6");
                        cmd.Parameters.AddWithValue("$ab", 50.0);
                        cmd.ExecuteNonQuery();
                    }
                }
                ShapedSteelDataList.DatabasePath = path;
                var list = new ShapedSteelDataList();
                list.LoadDatabase(ShapedSteelType.EqualAngel);
                list.LoadDatabase(ShapedSteelType.HBeams);

                var row = Assert.IsType<EqualAngelData>(Assert.Single(list.DataList[ShapedSteelType.EqualAngel]));
                Assert.Equal("L50x50x6", row.Name);
                Assert.Equal(50, row.AB);
                Assert.Equal(4.5, row.R2);
                // A kind without a table reads as empty.
                Assert.Empty(list.DataList[ShapedSteelType.HBeams]);
            }
            finally
            {
                ShapedSteelDataList.DatabasePath = old;
                // Clears pooled connections so none holds the file open when it is deleted.
                SqliteConnection.ClearAllPools();
                File.Delete(path);
            }
        }
    }
}
