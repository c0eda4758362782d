using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.ScanningCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>018's orthorectified image command: the runner stops it at its licence; past it, the checks of its input and the panel's default area.</summary>
    public class OrthorectifiedImageTests
    {
        [Fact]
        public void TheRunnerStopsTheOrthorectifiedImageCommandAtItsLicence()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(OrthorectifiedImageCmd).Assembly.Location);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("b99527f9-a0f9-46a2-93df-658f0793d1b8", new object[0]));
        }

        [Fact]
        public void NoImageForAStationWithoutImagesNorForAnAreaThatIsNoRectangle()
        {
            var square = new[] { new Point3D(0, 0, 0), new Point3D(0, 1, 0), new Point3D(1, 1, 0), new Point3D(1, 0, 0) };
            var skewed = new[] { new Point3D(0, 0, 0), new Point3D(0.5, 1, 0), new Point3D(1.5, 1, 0), new Point3D(1, 0, 0) };
            var folder = Path.Combine(Path.GetTempPath(), "OrthorectifiedImageTests");
            var empty = new RDImageStation(1);
            var station = new RDImageStation(2);
            station.Images.Add(new RDReferencedImage(3) { Station = station });

            Assert.False(OrthorectifiedImageCmd.CreateAndImportOrthorectifiedImage(null, empty, square, new Size(10, 10), folder, "area", ImageFormat.Png, Color.Black));
            Assert.False(OrthorectifiedImageCmd.CreateAndImportOrthorectifiedImage(null, station, skewed, new Size(10, 10), folder, "area", ImageFormat.Png, Color.Black));
            Assert.False(Directory.Exists(folder) && Directory.GetFiles(folder).Length > 0);
        }

        // The panel's default area on a plane is the square a camera of 78.5 degrees' half field of view sees from its
        // station, centred at the foot of the station on the plane.
        [Fact]
        public void TheDefaultAreaIsWhatTheCameraSeesOfThePlane()
        {
            var floor = new Plane3D(new Vector3D(0, 0, 1), new Point3D(0, 0, 0));

            var area = OrthorectifiedImageCmdUI.GetPlaneDefaultRectangle(floor, new Point3D(3, 4, 2), 78.5);

            double half = 2 * Math.Tan(78.5 * Math.PI / 180);
            Assert.Equal(2 * half, area.Width, 6);
            Assert.Equal(2 * half, area.Height, 6);
            Assert.Equal(3 - half, area.LowerLeft.X, 6);
            Assert.Equal(4 - half, area.LowerLeft.Y, 6);
            Assert.True(OrthorectifiedImageCmdUI.GetPlaneDefaultRectangle(floor, Point3D.Undefined, 78.5).IsUndefined);
        }

        // The encoders of JPEG, TIFF and BMP list several extensions: a file takes the first.
        [Fact]
        public void AnImageFormatGivesOneFileExtension()
        {
            Assert.Equal(".jpg", OrthorectifiedImageCmd.GetImageFormatFileExtension(ImageFormat.Jpeg));
            Assert.Equal(".tif", OrthorectifiedImageCmd.GetImageFormatFileExtension(ImageFormat.Tiff));
            Assert.Equal("BMP", OrthorectifiedImageCmd.GetImageFormatFileExtension(ImageFormat.Bmp, dot: false, upperCase: true));
            Assert.Equal("*.png", OrthorectifiedImageCmd.GetImageFormatFileExtension(ImageFormat.Png, star: true));
        }
    }
}
