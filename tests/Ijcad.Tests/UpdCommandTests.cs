using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using UpdCommand.Helpers;
using UpdCommand.Utility;
using Xunit;

namespace Ijcad.Tests
{
    public class UpdCommandTests
    {
        [Fact]
        public void CreateAnyBlockTakesTheFirstFreeTempName()
        {
            var doc = Drawing.New();
            var first = Util.CreateAnyBlock();
            var second = Util.CreateAnyBlock();

            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                Assert.Equal("Temp1", ((BlockTableRecord)tr.GetObject(first, OpenMode.ForRead)).Name);
                Assert.Equal("Temp2", ((BlockTableRecord)tr.GetObject(second, OpenMode.ForRead)).Name);
            }
        }

        [Fact]
        public void DimensionStackGivesBackTheLastRotatedDimensionAndSkipsErasedOnes()
        {
            var doc = Drawing.New();
            Util.LastDimIds.Clear();
            var dim1 = new RotatedDimension(0, new Point3d(0, 0, 0), new Point3d(10, 0, 0), new Point3d(5, 5, 0), "", ObjectId.Null);
            var dim2 = new RotatedDimension(0, new Point3d(0, 0, 0), new Point3d(20, 0, 0), new Point3d(5, 8, 0), "", ObjectId.Null);
            Drawing.Add(doc, dim1);
            Drawing.Add(doc, dim2);
            Util.SetLastDimId(doc.Database, dim1);
            Util.SetLastDimId(doc.Database, dim2);

            Assert.Equal((dim2.ObjectId, new Point3d(5, 8, 0)), Util.GetRotDimFromStack());

            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                tr.GetObject(dim2.ObjectId, OpenMode.ForWrite).Erase();
                tr.Commit();
            }
            Assert.Equal(dim1.ObjectId, Util.GetRotDimFromStack().rotDimId);
        }

        [Fact]
        public void LastDimensionOnALockedLayerIsPassedOver()
        {
            var doc = Drawing.New();
            Util.LastDimIds.Clear();
            var dim1 = new AlignedDimension(new Point3d(0, 0, 0), new Point3d(10, 0, 0), new Point3d(5, 5, 0), "", ObjectId.Null);
            Drawing.Add(doc, dim1);
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                var lt = (LayerTable)tr.GetObject(doc.Database.LayerTableId, OpenMode.ForWrite);
                lt.Add(new LayerTableRecord { Name = "LOCKED", IsLocked = true });
                tr.Commit();
            }
            var dim2 = new AlignedDimension(new Point3d(0, 0, 0), new Point3d(10, 0, 0), new Point3d(5, 9, 0), "", ObjectId.Null) { };
            Drawing.Add(doc, dim2);
            dim2.Layer = "LOCKED";
            Util.SetLastDimId(doc.Database, dim1);
            Util.SetLastDimId(doc.Database, dim2);

            Assert.Equal(dim1.ObjectId, Util.GetCurrentLastDim().objectId);
        }

        [Fact]
        public void CurrentLastDimensionIsTheNewestUsableOne()
        {
            var doc = Drawing.New();
            Util.LastDimIds.Clear();
            var dim1 = new AlignedDimension(new Point3d(0, 0, 0), new Point3d(10, 0, 0), new Point3d(5, 5, 0), "", ObjectId.Null);
            var dim2 = new AlignedDimension(new Point3d(0, 0, 0), new Point3d(10, 0, 0), new Point3d(5, 9, 0), "", ObjectId.Null);
            Drawing.Add(doc, dim1);
            Drawing.Add(doc, dim2);
            Util.SetLastDimId(doc.Database, dim1);
            Util.SetLastDimId(doc.Database, dim2);

            Assert.Equal(dim2.ObjectId, Util.GetCurrentLastDim().objectId);
        }

        [Fact]
        public void ClosestPointStaysOnTheSegmentUnlessExtended()
        {
            var seg = new LineSegment3d(new Point3d(0, 0, 0), new Point3d(10, 0, 0));
            Assert.Equal(new Point3d(10, 0, 0), seg.GetClosestPointTo(new Point3d(15, 3, 0), false).Point);
            Assert.Equal(new Point3d(15, 0, 0), seg.GetClosestPointTo(new Point3d(15, 3, 0), true).Point);
        }

        [Fact]
        public void DoubleHelpersUseTheTolerance()
        {
            Assert.True(1.0000001.IsEqual(1.0));
            Assert.True(5.0.IsRange(10, 0));
            Assert.Equal(3, 2.5.Round());
            Assert.Equal(-2, (-2.7).Round());
            Assert.Equal(7 - 2 * System.Math.PI, 7.0.NormalizeAngle(), 9);
            Assert.Equal(0, 5.0.Division(1e-9));
        }
    }
}
