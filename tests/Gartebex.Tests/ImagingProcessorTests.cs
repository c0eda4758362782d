using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using GARTEBEX.Imaging.Model;
using GARTEBEX.Imaging.Model.Geometry;
using GARTEBEX.Imaging.Processor;
using GARTEBEX.Imaging.Processor.Helpers;
using OpenCvSharp;
using Xunit;
using Point = GARTEBEX.Imaging.Model.Geometry.Point;

namespace Gartebex.Tests
{
    public class ImagingProcessorTests : IDisposable
    {
        private readonly string m_Dir;

        public ImagingProcessorTests()
        {
            m_Dir = Path.Combine(Path.GetTempPath(), "gartebex-imaging-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        // A crack through the given pixel points, every point the given width (mm).
        private static Crack2D Crack(double width, params float[] xy)
        {
            // xy must hold whole x, y pairs. Each point's last value is NaN.
            var points = new List<CrackPoint2D>();
            for (int i = 0; i < xy.Length; i += 2)
                points.Add(new CrackPoint2D(new Pointf(xy[i], xy[i + 1]), width, double.NaN));
            return new Crack2D(points);
        }

        // Exposes the processor's scale rule.
        private sealed class ScaleProbe : OrthographicImageProcessor
        {
            /// <summary>
            /// The scale is the top edge's length over the width in pixels: 2 m across 4000 px is
            /// 0.0005 m/px.
            /// </summary>
            public float LengthThreshold(double topEdgeMeters, int widthPixels)
            {
                var image = new OrthographicImage
                {
                    UpperLeftGrid = new Point3D(0, 0, 0),
                    UpperRightGrid = new Point3D(topEdgeMeters, 0, 0),
                    WidthPixels = widthPixels,
                };
                // Only the length threshold is read; the pixels-per-meter output is dropped.
                CalculatePixelPerMeterAndLengthFilter(image, out _, out var threshold);
                return threshold;
            }
        }

        [Fact]
        public void MergeCracks_JoinsCracksWhoseEndsMeetAndKeepsTheDistantOne()
        {
            var cracks = new List<Crack2D>
            {
                Crack(0.2, 0, 0, 10, 0, 20, 0),
                Crack(0.3, 25, 0, 35, 0, 45, 0),      // its start is 5 px from the first one's end
                Crack(0.1, 500, 500, 510, 500),
            };

            // The second crack's start lies 5 px from the first one's end and is joined to it. The
            // crack near (500, 500) stays alone.
            var merged = CracksUtility.MergeCracks(cracks, true, 25);

            Assert.Equal(2, merged.Count);
            var joined = merged.Single(c => c.CrackPoints.Count == 6);
            // The joined crack runs in order: the first crack's three points, then the second's.
            Assert.Equal(new float[] { 0, 10, 20, 25, 35, 45 }, joined.CrackPoints.Select(p => p.Point.X));
            // The bridging segment starts with the width of the crack it leads into.
            Assert.Equal(0.3, joined.CrackPoints[2].Width, 6);
            Assert.Contains(merged, c => c.CrackPoints.Count == 2 && c.CrackPoints[0].Point.X == 500);
        }

        [Fact]
        public void MergeCracks_SmartMergeKeepsCracksThatMeetAtASharpAngle()
        {
            // The second crack leaves the first one's end at a right angle: close enough, but not
            // in line, whichever ends are paired.
            Func<List<Crack2D>> cracks = () => new List<Crack2D>
            {
                Crack(0.2, 0, 0, 10, 0, 20, 0),
                Crack(0.2, 22, 0, 22, 10),
            };

            // With true, the angle keeps the two apart. With false, the same cracks, only 2 px
            // apart, become one.
            Assert.Equal(2, CracksUtility.MergeCracks(cracks(), true, 25).Count);
            Assert.Single(CracksUtility.MergeCracks(cracks(), false, 25));
        }

        [Fact]
        public void DetectCracks_WithTooManyThreads_EndsWithThatErrorCode()
        {
            var model = new OrthographicImagingModel { OrthographicImages = new List<OrthographicImage>() };
            var processor = new OrthographicImageProcessor();

            // 21 threads is refused even with no images to process, and HasBeenMeasuredForCracks
            // is still set on this error path.
            var result = processor.DetectAndMeasureFeaturesFromOrthographicImage(model, 21);

            Assert.Equal(ErrorCodes.ThreadCountIsTooHigh, result.ErrorCode);
            Assert.Equal(ImagingState.Error, processor.State);
            Assert.True(result.HasBeenMeasuredForCracks);
        }

        [Fact]
        public void Stitch_WithoutLicence_StopsBeforeTouchingTheImages()
        {
            var image = Path.Combine(m_Dir, "a.jpg");
            // Three bytes that are not a JPEG: the run must end before any image is read.
            File.WriteAllBytes(image, new byte[] { 1, 2, 3 });
            var model = new StitchingModel
            {
                OriginalImagePaths = new List<string> { image },
                StitchingFileName = Path.Combine(m_Dir, "out"),
            };
            var processor = new OrthographicImageProcessor();
            bool rotationsDeleted = false;
            // Set only if the processor reaches its rotation cleanup, which must not happen here.
            processor.DeleteRotationsFinished += (s, e) => rotationsDeleted = true;

            var result = processor.OrthographicallyCorrectAndStitch(model);

            Assert.Equal(ErrorCodes.UnexpectedException, result.ErrorCode);
            Assert.Equal(ImagingState.Error, processor.State);
            Assert.False(rotationsDeleted);
            Assert.Empty(result.OrthographicImages);
            // The first tile the stitch would write; it must not exist.
            Assert.False(File.Exists(Path.Combine(m_Dir, "out_0_0_0.jpg")));
        }

        [Fact]
        public void LengthFilter_GrowsForFinerImages()
        {
            var probe = new ScaleProbe();

            // The middle case is compared at one decimal, so it only has to round to 50.0.
            Assert.Equal(30f, probe.LengthThreshold(2.0, 4000));       // 0.0005 m/px
            Assert.Equal(50f, probe.LengthThreshold(1.0, 4000), 1);    // 0.00025 m/px, on the ramp
            Assert.Equal(100f, probe.LengthThreshold(0.2, 4000));      // 0.00005 m/px
        }

        [Fact]
        public void CracksToGlobal_ShiftsEachTileByItsBlockAndDropsTheTileCracks()
        {
            var tile = new OrthographicImage { Column = 2, Row = 1 };
            tile.MeasuredCracks.Add(Crack(0.2, 1, 2, 3, 4));
            var model = new OrthographicImagingModel
            {
                StitchingLayout = new StitchingLayout { BlockWidth = 100, BlockHeight = 50 },
                OrthographicImages = new List<OrthographicImage> { tile },
            };

            // A tile's crack shifts by column × block width and row × block height. For example,
            // (1, 2) in column 2, row 1 becomes (1 + 2 × 100, 2 + 1 × 50) = (201, 52).
            CracksUtility.ConvertOrthoImageCracksToGlobal2D(model);

            var crack = Assert.Single(model.Cracks);
            Assert.Equal(201f, crack.CrackPoints[0].Point.X);
            Assert.Equal(52f, crack.CrackPoints[0].Point.Y);
            // Once moved to the model, the tile's crack list is set to null, not emptied.
            Assert.Null(tile.MeasuredCracks);
        }

        [Fact]
        public void FilterByWidth_KeepsTheBoundsAndSkipsWhenNoWidthIsChosen()
        {
            var cracks = new List<Crack2D> { Crack(0.1, 0, 0, 1, 1), Crack(0.2, 0, 0, 1, 1), Crack(0.35, 0, 0, 1, 1) };
            var settings = new CrackDisplaySettings { WidthModeEnum = CrackDisplaySettings.WidthType.Max };

            // Both bounds are inclusive: 0.1 and 0.2 stay, 0.35 goes.
            var kept = CracksUtility.FilterCracksByWidth(cracks, 0.1, 0.2, settings);
            Assert.Equal(new[] { 0.1, 0.2 }, kept.Select(c => c.MaximumWidth));

            settings.WidthModeEnum = CrackDisplaySettings.WidthType.MeasuredValue;
            // MeasuredValue mode applies no width filter and returns the very same list.
            Assert.Same(cracks, CracksUtility.FilterCracksByWidth(cracks, 0.1, 0.2, settings));
        }

        [Fact]
        public void CropAndSave_WritesEachBlockOfTheImage()
        {
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64)
                return; // OpenCV's native runtime is served for linux-x64 only
            var source = Path.Combine(m_Dir, "ortho.png");
            // 30 rows by 40 columns, black. The right half, x 20 to 40, is painted red, which is
            // (0, 0, 255) in OpenCV's BGR order.
            using (var image = new Mat(30, 40, MatType.CV_8UC3, Scalar.All(0)))
            {
                image[new Rect(20, 0, 20, 30)].SetTo(new Scalar(0, 0, 255));
                Cv2.ImWrite(source, image);
            }
            var left = Path.Combine(m_Dir, "blocks", "0_0.png");
            var right = Path.Combine(m_Dir, "blocks", "0_1.png");

            ImageUtility.CropAndSave(source, new List<string> { left, right },
                new List<Tuple<Point, Point>> { Tuple.Create(new Point(0, 0), new Point(20, 30)), Tuple.Create(new Point(20, 0), new Point(40, 30)) },
                ImageUtility.VipsImageFormat.Png, 99, 1);

            using (var a = Cv2.ImRead(left))
            using (var b = Cv2.ImRead(right))
            {
                Assert.Equal(new Size(20, 30), a.Size());
                // Item2 is the red channel: 0 in the left block, 255 in the right.
                Assert.Equal(0, a.At<Vec3b>(5, 5).Item2);
                Assert.Equal(255, b.At<Vec3b>(5, 5).Item2);
            }
        }
    }
}
