using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ExportLayout;
using RalnoVo;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Xunit;

namespace Convert.Tests
{
    public class MendsH2Tests
    {
        /// <summary>Trims the entity in a model space of its own against the window and returns what model space holds after.</summary>
        private static List<Entity> TrimInModelSpace(Entity entity, Point2d min, Point2d max)
        {
            using (var db = new Database(true, true))
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                    var ms = (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    var id = ms.AppendEntity(entity);
                    tr.AddNewlyCreatedDBObject(entity, true);

                    new EntityTrimmer(min, max, null).Trim((Entity)tr.GetObject(id, OpenMode.ForRead), tr, ms);

                    var kept = new List<Entity>();
                    foreach (ObjectId each in ms)
                    {
                        var e = (Entity)tr.GetObject(each, OpenMode.ForRead, true);
                        if (!e.IsErased)
                        {
                            kept.Add(e);
                        }
                    }
                    tr.Commit();
                    return kept;
                }
            }
        }

        /// <summary>Corners of a solid around its outline: slots 0, 1, 3, 2.</summary>
        private static Point3d[] Outline(Solid solid) => new short[] { 0, 1, 3, 2 }.Select(solid.GetPointAt).ToArray();

        private static double Area(Point3d[] outline)
        {
            double twice = 0;
            for (int i = 0; i < outline.Length; i++)
            {
                var a = outline[i];
                var b = outline[(i + 1) % outline.Length];
                twice += a.X * b.Y - b.X * a.Y;
            }
            return Math.Abs(twice) / 2;
        }

        [Fact]
        public void SolidCutByTheWindowKeepsItsClippedOutline()
        {
            // A diamond (5,0) (10,5) (5,10) (0,5), stored with its third and fourth corners swapped; the window
            // cuts off its right corner, leaving the pentagon (5,0) (8,3) (8,7) (5,10) (0,5) of area 50 - 4.
            var diamond = new Solid(new Point3d(5, 0, 0), new Point3d(10, 5, 0), new Point3d(0, 5, 0), new Point3d(5, 10, 0));

            var solids = TrimInModelSpace(diamond, new Point2d(-1, -1), new Point2d(8, 11)).Cast<Solid>().ToList();

            Assert.Equal(46, solids.Sum(s => Area(Outline(s))), 6);
            var corners = solids.SelectMany(Outline).Select(p => (Math.Round(p.X, 6), Math.Round(p.Y, 6))).Distinct().OrderBy(p => p);
            Assert.Equal(new[] { (0.0, 5.0), (5.0, 0.0), (5.0, 10.0), (8.0, 3.0), (8.0, 7.0) }, corners);
        }

        [Fact]
        public void LineAndCircleWhollyInsideTheWindowAreKept()
        {
            var min = new Point2d(20, 20);
            var max = new Point2d(80, 80);

            var line = Assert.IsType<Line>(Assert.Single(TrimInModelSpace(new Line(new Point3d(30, 30, 0), new Point3d(70, 30, 0)), min, max)));
            Assert.Equal(new Point3d(30, 30, 0), line.StartPoint);
            Assert.Equal(new Point3d(70, 30, 0), line.EndPoint);
            var circle = Assert.IsType<Circle>(Assert.Single(TrimInModelSpace(new Circle(new Point3d(50, 50, 0), Vector3d.ZAxis, 10), min, max)));
            Assert.Equal(10, circle.Radius);

            // Wholly outside, they are still erased.
            Assert.Empty(TrimInModelSpace(new Line(new Point3d(500, 500, 0), new Point3d(600, 500, 0)), min, max));
            Assert.Empty(TrimInModelSpace(new Circle(new Point3d(500, 500, 0), Vector3d.ZAxis, 10), min, max));
        }

        [Fact]
        public void ImageToDwgHandsTheEstimatedScaleToTheConverter()
        {
            // The image converter beside the program is stood in by a script that notes its arguments and
            // writes the output.
            var dir = Drawings.TempDir();
            var argsPath = Path.Combine(dir, "args.txt");
            var converter = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "pdfr2v.exe");
            Assert.False(File.Exists(converter));
            File.WriteAllText(converter, "#!/bin/sh\nprintf '%s\\n' \"$@\" > '" + argsPath + "'\n: > \"$2\"\n");
            Process.Start("chmod", $"+x \"{converter}\"").WaitForExit();
            try
            {
                var image = Path.Combine(dir, "scan.png");
                using (var bitmap = new Bitmap(100, 100))
                {
                    bitmap.Save(image);
                }
                var output = Path.Combine(dir, "scan.dwg");

                var run = new Converter(image, output, "ACAD2018");
                run.Start(false, CancellationToken.None);

                Assert.True(run.Result.Succeeded, run.Result.Message);
                // "IN" "OUT" SCALE VERSION, as Raster2Vector takes them.
                var args = File.ReadAllLines(argsPath);
                Assert.Equal(new[] { image, output }, args.Take(2));
                Assert.True(int.TryParse(args[2], out _), args[2]);
                Assert.Equal("ACAD2018", args[3]);
            }
            finally
            {
                File.Delete(converter);
            }
        }
    }
}
