using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Interfaces.Client;
using GARTEBEX.Imaging.Model;
using GARTEBEX.Imaging.Model.Geometry;
using Newtonsoft.Json;
using Xunit;
using BellerioImport = GARTEBEX.Data.Converter.BellerioJobFile.ImportCmd;

namespace Gartebex.Tests
{
    /// <summary>The importer copies the job file into the current folder: these tests run alone, in a folder of their own.</summary>
    [CollectionDefinition("CurrentFolder", DisableParallelization = true)]
    public class CurrentFolderCollection { }

    /// <summary>102's Bellerio job file importer on crack maps (.GFM) made here.</summary>
    [Collection("CurrentFolder")]
    public class BellerioJobFileTests : IDisposable
    {
        /// <summary>
        /// The importer copies files into the current folder, so each test works in a fresh folder
        /// of its own.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "gx102b-" + Guid.NewGuid().ToString("N"));
        private readonly string previousFolder = Directory.GetCurrentDirectory();

        public BellerioJobFileTests()
        {
            Directory.CreateDirectory(folder);
            // The current directory is process-wide, which is why this collection disables
            // parallel runs.
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            // The previous folder is restored first because on Windows a current directory cannot
            // be deleted.
            Directory.SetCurrentDirectory(previousFolder);
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>Writes a crack map with one image, one crack and one damage, gzipped as the imaging processor saves it.</summary>
        private string WriteCrackMap(string imageName)
        {
            var model = new OrthographicImagingModel
            {
                OrthographicImages = new List<OrthographicImage> { new OrthographicImage { FileName = imageName, WidthPixels = 10, HeightPixels = 10 } },
                Cracks = new List<Crack2D> { new Crack2D { Name = "C1", CrackPoints = new List<CrackPoint2D> { new CrackPoint2D(new Pointf(1, 2), 0.2, 0.3), new CrackPoint2D(new Pointf(4, 6), 0.4, 0.5) } } },
                Damages = new List<Damage2D> { new Damage2D { Name = "D1", Type = DamageType.Lime, Outline = new List<Pointf> { new Pointf(0, 0), new Pointf(2, 0), new Pointf(2, 2) } } },
            };
            // The GZipStream is disposed before ToArray so its trailer is flushed. ToArray still
            // works on the closed MemoryStream.
            var data = new MemoryStream();
            using (var zip = new GZipStream(data, CompressionMode.Compress))
            {
                var json = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(model));
                zip.Write(json, 0, json.Length);
            }
            string job = Path.Combine(folder, "job");
            Directory.CreateDirectory(job);
            // A real 10×10 picture matches the WidthPixels and HeightPixels declared in the model.
            using (var picture = new System.Drawing.Bitmap(10, 10))
                picture.Save(Path.Combine(job, "img.png"), System.Drawing.Imaging.ImageFormat.Png);
            string file = Path.Combine(job, "Bridge.GFM");
            File.WriteAllBytes(file, data.ToArray());
            return file;
        }

        [Fact]
        public void SurveyFileIsRecognisedButStopsAtTheLicence()
        {
            string file = Path.Combine(folder, "survey.xml");
            // This is the smallest survey file the importer recognises. The import itself must
            // stop at the licence.
            File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<GovernorFileLists><Stations/></GovernorFileLists>\n");
            var project = new Project("Bridge");
            var importer = new BellerioImport();

            Assert.True(importer.CanImport(file, project));
            var error = Assert.Throws<ImportException>(() => importer.Import(file, project, null, null, out _));
            Assert.Contains("not licensed", error.Message);
        }

        [Fact]
        public void ACrackMapBringsItsOrthoImageAndCalibrationIntoTheProjectFolder()
        {
            if (System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture != System.Runtime.InteropServices.Architecture.X64)
                return; // the image is converted through OpenCV, whose native runtime is served for linux-x64 only
            string map = WriteCrackMap("img.png");
            Directory.CreateDirectory(Path.Combine(folder, "job", "Calibration"));
            // The calibration folder beside the map must be copied into the project folder, to
            // Bridge/Calibration.
            File.WriteAllText(Path.Combine(folder, "job", "Calibration", "004.cal"), "calibration");
            var project = new Project("Bridge");

            new BellerioImport().Import(map, project, null, null, out _);

            var image = ((Concordance)project.Concordance).All.OfType<OrthoReferencedImage>().Single();
            // The image ends up under Bridge/crop.jpg/<its name>, a path relative to the current
            // folder.
            Assert.Equal(Path.Combine("Bridge", "crop.jpg", image.Filename), image.FileProperties.FullName);
            Assert.True(File.Exists(Path.Combine(folder, image.FileProperties.FullName)));
            Assert.Equal("calibration", File.ReadAllText(Path.Combine(folder, "Bridge", "Calibration", "004.cal")));
            Assert.Single(((Concordance)project.Concordance).All.OfType<CrackElm>());
        }

        [Fact]
        public void ImageNamedOutsideTheJobFolderIsRefused()
        {
            var project = new Project("Bridge");
            // "../img.png" points outside the job folder, so the import must refuse it.
            Assert.Throws<InvalidDataException>(() => new BellerioImport().Import(WriteCrackMap("../img.png"), project, null, null, out _));
            // The refusal comes before any crack is added to the project.
            Assert.Empty(((Concordance)project.Concordance).All.OfType<CrackElm>());
        }
    }
}
