using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Sde;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Scanning.Orthophoto;
using Brimeto.Vce.UI.ScanningCommands;
using Xunit;
using Rectangle = Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle;

namespace Scanning.Tests
{
    /// <summary>018's orthophoto command: the runner stops it at its licence; past it, the image of a small cloud on a wall plane.</summary>
    public class OrthophotoTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test writes into its own random
        /// folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OrthophotoTests", Path.GetRandomFileName());

        [Fact]
        public void TheRunnerStopsTheOrthophotoCommandAtItsLicence()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(OrthophotoCmd).Assembly.Location);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("Orthophoto", new object[0]));
        }

        [Fact]
        public void BehindTheLicenceTheCommandOpensItsPanelWithThePlaneDefinition()
        {
            var runner = new HostRunner(new StringWriter());
            // The server's services are shared by every test in the process. The fake client
            // support is added only when none is registered yet.
            if (Brimeto.Vce.Core.Server.TheServer.Services.GetService(typeof(Brimeto.Sdk.UI.IClientSupport)) == null)
                Brimeto.Vce.Core.Server.TheServer.Services.AddService(typeof(Brimeto.Sdk.UI.IClientSupport), new Brimeto.Sdk.UI.Testing.ClientSupportFake(null));
            runner.Start(typeof(OrthophotoCmd).Assembly.Location);
            var form = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.Form;
            // The form is shown so the panel is laid out and loaded. It is closed in finally, even
            // on failure.
            form.Show();
            try
            {
                var command = new OrthophotoCmd();
                command.Execute();

                // The panel and its plane definition are laid out and loaded: the image kinds listed, the image named.
                var panel = command.CommandUI;
                Assert.False(panel.IsDisposed);
                var types = (System.Windows.Forms.ComboBox)panel.Controls.Find("ComboBoxOrthophotoType", true)[0];
                Assert.Equal(4, types.Items.Count);
                Assert.NotEmpty(panel.Controls.Find("textBoxImageName", true)[0].Text);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Returns false when no image is made; the output file name is then checked as empty.
        /// </summary>
        private bool Create(Cloud cloud, out string file)
        {
            // A wall facing -Y at Y = 1, 2 m wide from X = 0 and 1 m high from Z = 0, half-metre pixels.
            return OrthophotoCmd.CreateOrthophoto(ref cloud, 0.5, OrthophotoType.Depth, ImageFormat.Png,
                new Vector3D(0, -1, 0), new Vector3D(1, 0, 0), new Point3D(0, 1, 0), 2, 1, folder, "wall", out file);
        }

        [Fact]
        public void ADepthOrthophotoGreysEachPixelByTheHeightOfItsPointAboveThePlane()
        {
            var cloud = new Cloud(new[]
            {
                new SdeXYZ { X = 0.25, Y = 0.5, Z = 0.25 },   // half a metre in front of the wall, lower left pixel
                new SdeXYZ { X = 1.75, Y = 1.0, Z = 0.75 },   // on the wall, upper right pixel
            });

            // 2 m and 1 m at 0.5 m pixels give a 4 × 2 image. Image row 1 is the bottom row.
            Assert.True(Create(cloud, out string file));

            using (var image = new Bitmap(file))
            {
                Assert.Equal(new Size(4, 2), image.Size);
                // The point 0.5 m off the wall has the greatest height and gets 255. The point on
                // the wall gets 1, not 0. 0 is left for pixels with no point, such as (1, 1).
                Assert.Equal(255, image.GetPixel(0, 1).R);
                Assert.Equal(1, image.GetPixel(3, 0).R);
                Assert.Equal(0, image.GetPixel(1, 1).R);
            }
        }

        [Fact]
        public void NoOrthophotoFromAnEmptyCloudNorFromOneThatMissesThePicture()
        {
            // An empty cloud gives false and an empty file name, not null.
            Assert.False(Create(new Cloud(new SdeXYZ[0]), out string file));
            Assert.Equal(string.Empty, file);

            // X 5, Z 5 is outside the 2 × 1 m picture, so nothing is drawn and no file may be left
            // in the folder.
            Assert.False(Create(new Cloud(new[] { new SdeXYZ { X = 5, Y = 1, Z = 5 } }), out file));
            Assert.False(Directory.Exists(folder) && Directory.GetFiles(folder).Length > 0);
        }

        [Fact]
        public void ThePictureRectangleGrowsToWholePixels()
        {
            var rectangle = new Rectangle(new Point3D(0, 1, 0), new Point3D(0, 1, 0.45), new Point3D(1.05, 1, 0.45), new Point3D(1.05, 1, 0));

            // Width 1.05 at 0.1 steps grows to 11 steps, 1.1. Height 0.45 grows to 5 steps, 0.5.
            // The upper edge stays at Z 0.45 and the growth goes down: 0.45 − 0.5 = −0.05.
            Rectangle fit = PlaneProjectionDefinition.FitRectangleInSteps(rectangle, 0.1, 0.1);

            Assert.Equal(1.1, fit.Width, 9);
            Assert.Equal(0.5, fit.Height, 9);
            Assert.Equal(new Point3D(0, 1, 0.45).Z, fit.UpperLeft.Z, 9);
            Assert.Equal(-0.05, fit.LowerLeft.Z, 9);
        }
    }
}
