using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Solvarix.Storage.Converter;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Group;
using Brimeto.Solvarix.Storage.Core.Model.Layer;
using Brimeto.Solvarix.Storage.Core.Model.Node;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Pdt11;
using Xunit;

namespace Storage.Tests
{
    public class ConverterRoundTripTests
    {
        [Fact]
        public async Task SaveToPdtThenLoadFromPdtKeepsPointsAndTemplate()
        {
            var diagnostics = new TestDiagnostics();
            using (var folders = new TestFolderProvider())
            {
                var worker = new Worker(diagnostics, folders);
                ProjectModelContainer project = worker.CreateProjectDataForNew("1");

                for (int i = 0; i < 3; i++)
                {
                    project.ProjectDataContainer.NodeList.Add(new FreeNodeModel
                    {
                        Index = i,
                        Coordinate = new CoordinateModel { X = 1000.5 + i, Y = 2000.25 + 2 * i, Z = 10.0 + i },
                        PinCoordinate = new CoordinateModel(),
                    });
                }

                TemplateDataContainer template = project.TemplateDataContainer;
                template.GroupModelList.Add(new GroupModel { ExternalId = "g1", Name = "Survey", Visible = true });
                template.LayerModelList.Add(new LayerModel { ExternalId = "l1", Name = "Roads", GroupId = "g1", GroupName = "Survey", LayerColor = Color.Red });
                template.StyleModelList.Add(new StylePointModel { ExternalId = "s1", Name = "P_Roads", PointColor = Color.Blue, PointStyle = "default", SymbolColor = Color.Blue, SymbolName = "default", SymbolWidth = 1, SymbolHeight = 1 });

                worker.SaveToPdt("Job1", folders.Root, project);
                // The diagnostics text becomes the failure message if the file is missing.
                Assert.True(File.Exists(Path.Combine(folders.Root, "Job1.pdt")), diagnostics.ToString());

                ProjectModelContainer loaded = await worker.LoadFromPdt("Job1", folders.Root, CancellationToken.None);

                // Points are sorted by Index so the checks do not depend on load order.
                List<FreeNodeModel> points = loaded.ProjectDataContainer.NodeList.OfType<FreeNodeModel>().OrderBy(n => n.Index).ToList();
                Assert.Equal(3, points.Count);
                Assert.Equal(1002.5, points[2].Coordinate.X);
                Assert.Equal(2004.25, points[2].Coordinate.Y);
                Assert.Equal(12.0, points[2].Coordinate.Z);
                Assert.Contains(loaded.TemplateDataContainer.LayerModelList, l => l.Name == "Roads");
                Assert.Contains(loaded.TemplateDataContainer.StyleModelList, s => s.Name == "P_Roads" && s is StylePointModel);
            }
        }
            [Fact]
        public async Task LoadFromPdtOfABrokenFileThrowsInvalidDataException()
        {
            var diagnostics = new TestDiagnostics();
            using (var folders = new TestFolderProvider())
            {
                var worker = new Worker(diagnostics, folders);
                worker.SaveToPdt("Job1", folders.Root, worker.CreateProjectDataForNew("1"));
                string pdtPath = Path.Combine(folders.Root, "Job1.pdt");
                byte[] bytes = File.ReadAllBytes(pdtPath);
                // Half of the packed file is kept, cutting it mid-way.
                File.WriteAllBytes(pdtPath, bytes.Take(bytes.Length / 2).ToArray());

                InvalidDataException error = await Assert.ThrowsAsync<InvalidDataException>(
                    () => worker.LoadFromPdt("Job1", folders.Root, CancellationToken.None));

                // The cut falls after the .pdn entry, so the points read but the template files are gone.
                Assert.Equal("Template", error.Message);
            }
        }
            /// <summary>
            /// 4003 lies above the supported .pdn versions and 3000 below. Each must be refused
            /// with its own message.
            /// </summary>
            [Theory]
        [InlineData(4003, "NewerFormat")]
        [InlineData(3000, "OlderFormat")]
        public async Task LoadFromPdtRefusesPdnVersionsOutsideTheSupportedRange(int pdnVersion, string loadingError)
        {
            var diagnostics = new TestDiagnostics();
            using (var folders = new TestFolderProvider())
            {
                var worker = new Worker(diagnostics, folders);
                ProjectModelContainer project = worker.CreateProjectDataForNew("1");
                var pdtWorker = new PdtFileWorker(diagnostics, folders, "Job1", folders.Root)
                {
                    ProjectDataContainer = project.ProjectDataContainer,
                    TemplateDataContainer = project.TemplateDataContainer,
                };
                // The parts are written as separate files first, so the .pdn can be edited before
                // packing.
                Assert.True(pdtWorker.WriteAll(false), diagnostics.ToString());

                // The .pdn opens with its Int32 format version; repack the parts with another one.
                string pdnPath = Path.Combine(folders.Root, "Job1.pdn");
                byte[] pdn = File.ReadAllBytes(pdnPath);
                // BitConverter uses the machine's byte order, the same as the version it replaces.
                BitConverter.GetBytes(pdnVersion).CopyTo(pdn, 0);
                File.WriteAllBytes(pdnPath, pdn);
                // Every Job1 part except the old .pdt is packed into a new Job1.pdt.
                List<string> parts = Directory.GetFiles(folders.Root, "Job1*").Where(f => !f.EndsWith(".pdt")).ToList();
                new OneFile(diagnostics).Many2One(Path.Combine(folders.Root, "Job1.pdt"), parts, true);

                InvalidDataException error = await Assert.ThrowsAsync<InvalidDataException>(
                    () => worker.LoadFromPdt("Job1", folders.Root, CancellationToken.None));

                // The exception message names why loading was refused.
                Assert.Equal(loadingError, error.Message);
            }
        }
    }
}
