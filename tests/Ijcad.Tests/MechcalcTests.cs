using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Mechcalc.Command;
using Mechcalc.Dwg;
using Mechcalc.Utility;
using Xunit;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace Ijcad.Tests
{
    public class MechcalcTests
    {
        /// <summary>
        /// Both commands get the same answers; the checks need only that nothing stays drawn and
        /// that the module is named.
        /// </summary>
        [Theory]
        [InlineData("Inertia")]
        [InlineData("Defline")]
        public void CommandsStopAtTheLicenceModule(string command)
        {
            var doc = Drawing.New();
            // The baseline counts erased objects too, but the later count skips them, so an object
            // added and then erased still passes.
            var before = doc.Database.Objects.Count();

            var error = Drawing.Run(typeof(CmdInertia).Assembly, command, new Point3d(10, 10, 0), "Y");

            // The command reports the missing native module itself and draws nothing.
            Assert.Null(error);
            Assert.Contains("CalcSettings.grx", doc.Editor.Transcript.ToString());
            Assert.Equal(before, doc.Database.Objects.Count(o => !o.IsErased));
            // Checked after the early stop, so any change the command makes to CMDECHO has to be
            // undone on that path as well.
            Assert.Equal((short)1, Application.GetSystemVariable("CMDECHO"));
        }

        [Fact]
        public void DeflectionLineOfASimplyBeamWithACentreLoad()
        {
            // 2 m beam, pin at 0 and roller at 2 m, 1000 N downwards at the middle, EI = 205000 N·m².
            var list = new List<Siji>
            {
                new Siji(SijiType.Support) { PosX = 0 },
                new Siji(SijiType.MoveSupport) { PosX = 2000 },
                new Siji(SijiType.F) { PosX = 1000, Fz = -1000 },
            };
            // The length, 2000, is in the same units as PosX. Rfz is read back from the list's own
            // Siji items after Calc.
            var input = Siji.ToInputData(list, 2000);
            // This argument works out to 205000, the EI in the comment above.
            var calc = new DefLine(input, 0, 205000.0 * 1e6 / 1e6);
            calc.Calc();

            // M = PL/4 = 500 Nm; deflection PL³/48EI = 8000/9840000 m = 0.8130 mm downwards.
            Assert.Equal(500, calc.MbMax, 6);
            // The sign marks direction, so downward is negative. 0.000813008 m is 0.813008 mm,
            // which is why the check uses four places.
            Assert.Equal(-0.81301, calc.SMax, 4);
            // A centre load splits evenly: each support takes 1000 / 2 = 500 N, positive against
            // Fz = -1000.
            Assert.Equal(500, list[0].Rfz, 6);
            Assert.Equal(500, list[1].Rfz, 6);
            // Exactly one MbPoints sample sits at the 500 Nm peak, at X = 1.0, so X here is in
            // metres while PosX was 1000.
            Assert.Equal(1.0, calc.MbPoints.Single(p => Math.Abs(p.Y - 500) < 1e-6).X, 9);
        }

        [Fact]
        public void CantileverWithUniformLoadGivesTheFixedEndMoment()
        {
            // Fixed at 0, 1 m long, 200 N/m downwards over the whole length, EI = 1000 N·m².
            var list = new List<Siji>
            {
                new Siji(SijiType.Fixed) { PosX = 0 },
                new Siji(SijiType.DStart) { PosX = 0, EndPosX = 1000, Fz = -200 },
            };
            var input = Siji.ToInputData(list, 1000);
            var calc = new DefLine(input, 10, 1000);
            calc.Calc();

            // Fixed-end moment qL²/2 = 100 Nm (hogging), tip deflection qL⁴/8EI = 0.025 m.
            Assert.Equal(-100, calc.MbMax, 6);
            // SMax is in mm: 200 · 1⁴ / (8 · 1000) = 0.025 m, which is 25 mm downward.
            Assert.Equal(-25, calc.SMax, 6);
            // The fixed end carries the whole load: 200 N/m × 1 m = 200 N.
            Assert.Equal(200, list[0].Rfz, 6);
        }

        [Fact]
        public void InertiaRecordIsFoundAgainThroughItsTableBlock()
        {
            // Inertia stores its results on the region and the region's handle on the table
            // block; Defline follows that link from the picked block.
            var doc = Drawing.New();
            var region = new Circle(new Point3d(0, 0, 0), Vector3d.ZAxis, 5);
            // The null block record is enough here, because only the reference's xdata link is
            // used.
            var table = new BlockReference(new Point3d(20, 0, 0), ObjectId.Null);
            var regionId = Drawing.Add(doc, region);
            Drawing.Add(doc, table);
            var values = new XData.CalcValues
            {
                Version = "2019.11.20.1",
                I1 = new ValueEx(2000, Mechcalc.Enum.ValueCategory.I),
                I2 = new ValueEx(500, Mechcalc.Enum.ValueCategory.I),
                Ieff = new ValueEx(800, Mechcalc.Enum.ValueCategory.I),
                Sc = new ValueEx(10, Mechcalc.Enum.ValueCategory.ScSt),
                St = new ValueEx(12, Mechcalc.Enum.ValueCategory.ScSt),
                A = new ValueEx(78.5, Mechcalc.Enum.ValueCategory.Area),
                MainAngle1 = new ValueEx(0, Mechcalc.Enum.ValueCategory.Angle),
                FAngle = new ValueEx(Math.PI / 2, Mechcalc.Enum.ValueCategory.Angle),
                TawamiAngle = new ValueEx(Math.PI / 2, Mechcalc.Enum.ValueCategory.Angle),
            };
            using (var rb = new ResultBuffer())
            {
                // The region gets the link to itself followed by the values. The table block gets
                // the same link without the values.
                XData.AppendInertiaRegion(rb, regionId);
                XData.AppendInertiaValue(rb, values);
                region.XData = rb;
            }
            using (var rb = new ResultBuffer())
            {
                XData.AppendInertiaRegion(rb, regionId);
                table.XData = rb;
            }

            // The handle read from the table must be the region's, since that is how Defline gets
            // from the picked block to the region.
            var handle = XData.GetRegionHandle(table);
            Assert.Equal(regionId.Handle, handle);
            // With false, an unknown handle gives no new id.
            var found = doc.Database.GetObjectId(false, handle.Value, 0);
            var read = new XData.CalcValues();
            // GetBuffer returns true only when the inertia values are present. The table block
            // holds just the link, so it gives false below.
            Assert.True(read.GetBuffer(found.GetObject(OpenMode.ForRead)));
            Assert.Equal("2019.11.20.1", read.Version);
            Assert.Equal(800, read.Ieff.Value);
            Assert.Equal(Math.PI / 2, read.TawamiAngle.Value);
            // A block without the record gives nothing.
            Assert.False(new XData.CalcValues().GetBuffer(table));
        }

        [Fact]
        public void UnknownSupportBlockNameIsRejected()
        {
            var e = Assert.Throws<ArgumentException>(() => new Siji("XYZ"));
            Assert.Contains("XYZ", e.Message);
        }

        [Fact]
        public void RegionAroundAPickedPointHasTheAreaOfOutlineLessHoles()
        {
            // 100 x 50 rectangle with a hole of radius 10: 5000 - 100π.
            var doc = Drawing.New();
            var rect = new Polyline();
            rect.AddVertexAt(0, new Point2d(0, 0), 0, 0, 0);
            rect.AddVertexAt(1, new Point2d(100, 0), 0, 0, 0);
            rect.AddVertexAt(2, new Point2d(100, 50), 0, 0, 0);
            rect.AddVertexAt(3, new Point2d(0, 50), 0, 0, 0);
            rect.Closed = true;
            Drawing.Add(doc, rect);
            Drawing.Add(doc, new Circle(new Point3d(50, 25, 0), Vector3d.ZAxis, 10));

            using (var r = new RegionEx(doc))
            {
                // A pick outside every closed boundary finds no region.
                Assert.False(r.Search(new Point3d(200, 200, 0)));
                Assert.True(r.Search(new Point3d(10, 10, 0)));
                r.Explode(out var pieces, out var extents);
                // Areas are taken about the extents' centre. The hole's piece must count against
                // the outline, because the sum is 5000 − 314.159 ≈ 4685.84.
                var area = pieces.Sum(p => p.CalcA(Extents3dEx.CenterPoint(extents).GetAsVector()));
                Assert.Equal(5000 - 100 * Math.PI, area, 6);
                // The centre of 0..100 × 0..50 is (50, 25), which is also the hole's centre.
                Assert.Equal(new Point3d(50, 25, 0), Extents3dEx.CenterPoint(extents));
            }
        }
    }
}
