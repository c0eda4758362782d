using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Feature;
using Brimeto.Solvarix.Storage.Core.Model.Gis;
using Brimeto.Solvarix.Storage.Core.Model.Graphic;
using Brimeto.Solvarix.Storage.Core.Model.Group;
using Brimeto.Solvarix.Storage.Core.Model.Info;
using Brimeto.Solvarix.Storage.Core.Model.Layer;
using Brimeto.Solvarix.Storage.Core.Model.Node;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Model.Symbol;
using Brimeto.Solvarix.Storage.Core.Result;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.Storage.Pdt11;
using Brimeto.Solvarix.Storage.Pdt11.DataXmlWorker;
using Brimeto.Solvarix.Storage.Pdt11.InfoXmlWorker;
using Brimeto.Solvarix.Storage.Pdt11.PdnWorker;
using Brimeto.Solvarix.Storage.Pdt11.TemplateWorker;
using Xunit;

namespace Storage.Tests
{
    public class Pdt11WorkerTests
    {
        [Fact]
        public void DataXmlWritesAndReadsRecordsOfADefinedTable()
        {
            var diagnostics = new TestDiagnostics();
            using (var folders = new TestFolderProvider())
            {
                // The record's values below are read back by position, so they follow the order of
                // these definition elements.
                var definitions = new List<GisDefinitionModel>
                {
                    new GisDefinitionModel
                    {
                        Name = "Road Sign",
                        DefinitionElementModelList = new List<GisDefinitionElementModel>
                        {
                            new GisDefinitionStringElementModel { Name = "Text" },
                            new GisDefinitionDecimalElementModel { Name = "Height" },
                            new GisDefinitionLongElementModel { Name = "Posts" },
                            new GisDefinitionBoolElementModel { Name = "Lit" },
                        }
                    }
                };
                // Posts is null so the test shows that a missing long comes back as null rather
                // than 0.
                var records = new List<GisRecordModel>
                {
                    new GisRecordModel
                    {
                        TableName = "Road Sign",
                        SolvarixId = 7,
                        SolvarixGraphicIdList = new List<int> { 3, 5 },
                        SolvarixGuid = "5d1d7b40-0f6c-4a51-9b8e-2f7d1f0c6a11",
                        SolvarixDeleted = GisStatusModes.GIS_CHANGED,
                        GisRecordValueList = new List<GisRecordValueModel>
                        {
                            new GisRecordValueStringModel { Name = "Text", Value = "STOP" },
                            new GisRecordValueDoubleModel { Name = "Height", Value = 2.25 },
                            new GisRecordValueLongModel { Name = "Posts", Value = null },
                            new GisRecordValueBoolModel { Name = "Lit", Value = true },
                        }
                    }
                };
                string path = Path.Combine(folders.Root, "Job_DATA.xml");

                new DataXmlFileWorker(diagnostics, path, definitions).WriteGisDataModelList(records);
                // A second worker is used so that nothing cached by the writer can satisfy the
                // read.
                List<GisRecordModel> read = new DataXmlFileWorker(diagnostics, path, definitions).ReadGisDataModelList();

                GisRecordModel record = Assert.Single(read);
                Assert.Equal("Road Sign", record.TableName);
                Assert.Equal(7, record.SolvarixId);
                Assert.Equal(new List<int> { 3, 5 }, record.SolvarixGraphicIdList);
                Assert.Equal(GisStatusModes.GIS_CHANGED, record.SolvarixDeleted);
                Assert.Equal("STOP", ((GisRecordValueStringModel)record.GisRecordValueList[0]).Value);
                Assert.Equal(2.25, ((GisRecordValueDoubleModel)record.GisRecordValueList[1]).Value);
                // The null written for Posts must survive the round trip.
                Assert.Null(((GisRecordValueLongModel)record.GisRecordValueList[2]).Value);
                Assert.True(((GisRecordValueBoolModel)record.GisRecordValueList[3]).Value);
            }
        }

        [Fact]
        public void InfoXmlKeepsTheWgs84LocationAndViewAcrossHemispheres()
        {
            var diagnostics = new TestDiagnostics();
            using (var folders = new TestFolderProvider())
            {
                string path = Path.Combine(folders.Root, "Job_INFO.xml");
                // The location and the view corners cover south and east as well as north and
                // west, so a sign lost on either axis shows up.
                var info = new ProjectInfoModel
                {
                    Description = "Harbour survey",
                    CreationDate = new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.FromHours(10)),
                    Location = new EarthCoordinateModel { Latitude = -33.8568, Longitude = 151.2153, Altitude = 58.25 },
                    View = new List<CoordinateModel> { new CoordinateModel { X = 1, Y = 2 }, new CoordinateModel { X = 3, Y = 4 } },
                    ViewWgs = new List<EarthCoordinateModel>
                    {
                        new EarthCoordinateModel { Latitude = 51.5, Longitude = -0.125 },
                        new EarthCoordinateModel { Latitude = 51.75, Longitude = -0.0625 },
                    },
                };

                new InfoXmlFileWorker(diagnostics, path).WriteProjectInfoModel(info);
                FileReadStatusType status = new InfoXmlFileWorker(diagnostics, path).ReadProjectInfoModel(out ProjectInfoModel read);

                Assert.Equal(FileReadStatusType.Success, status);
                Assert.Equal("Harbour survey", read.Description);
                // DateTimeOffset equality compares the UTC instant, so the offset may change as
                // long as the moment stays the same.
                Assert.Equal(info.CreationDate, read.CreationDate);
                Assert.Equal(-33.8568, read.Location.Latitude, 6);
                Assert.Equal(151.2153, read.Location.Longitude, 6);
                // Angles are checked to 6 decimals and the altitude to 3.
                Assert.Equal(58.25, read.Location.Altitude, 3);
                Assert.Equal(-0.125, read.ViewWgs[0].Longitude, 6);
                Assert.Equal(51.75, read.ViewWgs[1].Latitude, 6);
                // Planar view coordinates must round-trip exactly.
                Assert.Equal(3.0, read.View[1].X);
            }
        }

        [Fact]
        public async Task PdnWritesAndReadsPointsAndGraphics()
        {
            var diagnostics = new TestDiagnostics();
            using (var folders = new TestFolderProvider())
            {
                string path = Path.Combine(folders.Root, "Job.pdn");
                var project = new ProjectDataContainer
                {
                    SurveyStaticProperty = new SurveyStaticPropertyModel { FileNameTemplate = "Job.tem" },
                    PointData = PdtFileWorker.CreatePointDataModel("1"),
                };
                for (int i = 0; i < 4; i++)
                {
                    project.NodeList.Add(new FreeNodeModel { Index = i, Coordinate = new CoordinateModel { X = i * 10.0, Y = i * 5.0, Z = 1.5 }, PinCoordinate = new CoordinateModel() });
                }
                project.GraphicModelList.Add(new LineGraphicModel { NodeIndices = new List<int> { 0, 1 } });
                project.GraphicModelList.Add(new Arc3GraphicModel { NodeIndices = new List<int> { 0, 1, 2 } });
                // Both elements use node 2, and each PmeNodeCount matches the length of its
                // NodeIndexList.
                project.GraphicModelList.Add(new PolyMixGraphicModel
                {
                    NodeIndices = new List<int> { 1, 2, 3 },
                    PolyMixElementList = new List<PolyMixElementModel>
                    {
                        new PolyMixElementModel { PmePolyMixType = PolymixType.polyline, PmeNodeCount = 2, NodeIndexList = new List<int> { 1, 2 } },
                        new PolyMixElementModel { PmePolyMixType = PolymixType.arc, PmeNodeCount = 3, NodeIndexList = new List<int> { 1, 2, 3 } },
                    }
                });

                new PdnFileWorker(diagnostics, folders, path) { ProjectDataContainer = project }.WriteAll();
                // A fresh worker starts without a container, so everything asserted below comes
                // from the file.
                var reader = new PdnFileWorker(diagnostics, folders, path);
                await reader.ReadAll();

                // Whatever version is read, the writer always stamps the current one.
                Assert.Equal(PdnVersion.CurrentVersion, reader.PdnVersion);
                // Points are sorted by Index because their order in the file is not part of the
                // contract.
                List<FreeNodeModel> points = reader.ProjectDataContainer.NodeList.OfType<FreeNodeModel>().OrderBy(n => n.Index).ToList();
                Assert.Equal(4, points.Count);
                Assert.Equal(30.0, points[3].Coordinate.X);
                Assert.Equal(15.0, points[3].Coordinate.Y);
                // Assert.Collection checks both the count and the order of the graphics.
                Assert.Collection(reader.ProjectDataContainer.GraphicModelList,
                    g => Assert.Equal(new List<int> { 0, 1 }, Assert.IsType<LineGraphicModel>(g).NodeIndices),
                    g => Assert.Equal(new List<int> { 0, 1, 2 }, Assert.IsType<Arc3GraphicModel>(g).NodeIndices),
                    g => Assert.Equal(PolymixType.arc, Assert.IsType<PolyMixGraphicModel>(g).PolyMixElementList[1].PmePolyMixType));
            }
        }

        [Fact]
        public async Task TemplateFilesWrittenAsAGlobalTemplateAreReadBackForAProject()
        {
            var diagnostics = new TestDiagnostics();
            using (var folders = new TestFolderProvider())
            {
                var template = new TemplateDataContainer();
                template.GroupModelList.Add(new GroupModel { ExternalId = "g1", Name = "Survey", Visible = true });
                template.LayerModelList.Add(new LayerModel { ExternalId = "l1", Name = "Roads", GroupId = "g1", GroupName = "Survey", LayerColor = Color.Red });
                template.StyleModelList.Add(new StylePointModel { ExternalId = "s1", Name = "P_Roads", PointColor = Color.Blue, PointStyle = "default", SymbolColor = Color.Blue, SymbolName = "default", SymbolWidth = 1, SymbolHeight = 1 });
                template.SymbolModelList.Add(new BaseSymbolModel { Name = "Manhole", BaseX = 0.5, BaseY = 0.5 });
                template.FeatureGroupModelList.Add(new FeatureGroupModel
                {
                    Name = "Drainage",
                    FeatureModelList = new List<FeatureModel>
                    {
                        new FeatureModel { Name = "MH", LayerName = "Roads", StyleName = "P_Roads", EscodeType = EscodeType.ESCODEID_SYMBOL1, EscodeFeature = EscodeFeature.ESCODEFEAT_POINT, SymbolName = "Manhole", Height = 2, Width = 1.5, RotationOrRadius = 45 },
                    }
                });

                // The template is written under the name "roads" and read back for project "Job",
                // so the reader must find its files by template name.
                new TemplateFileWorker(diagnostics, folders, "roads", "roads").WriteAll(folders.ConfigFilesDir, "roads", null, template, false);
                var reader = new TemplateFileWorker(diagnostics, folders, "Job", "roads");
                DeserializeDataResult result = await reader.ReadAll(new DeserializeDataResult());

                Assert.Equal(TemplateVersion.V2, reader.TemplateVersion);
                Assert.Equal(FileReadStatusType.Success, result.Lsg);
                LayerModel layer = Assert.Single(reader.TemplateDataContainer.LayerModelList);
                Assert.Equal("Roads", layer.Name);
                // Colours are compared as ARGB because Color equality also compares whether a
                // colour is named, so Color.Red would not equal a colour read back from numbers.
                Assert.Equal(Color.Red.ToArgb(), layer.LayerColor.ToArgb());
                Assert.Equal("P_Roads", Assert.Single(reader.TemplateDataContainer.StyleModelList).Name);
                // The symbols come from the .sdn file, which follows its projection and survey sections.
                Assert.Equal("Manhole", Assert.Single(reader.TemplateDataContainer.SymbolModelList).Name);
                FeatureModel feature = Assert.Single(Assert.Single(reader.TemplateDataContainer.FeatureGroupModelList).FeatureModelList);
                Assert.Equal(EscodeType.ESCODEID_SYMBOL1, feature.EscodeType);
                Assert.Equal("Manhole", feature.SymbolName);
                Assert.Equal(1.5, feature.Width);
                Assert.Equal(45.0, feature.RotationOrRadius);
            }
        }

        [Fact]
        public void DataXmlKeepsVerySmallAndVeryLargeDecimals()
        {
            var diagnostics = new TestDiagnostics();
            using (var folders = new TestFolderProvider())
            {
                var definitions = new List<GisDefinitionModel>
                {
                    new GisDefinitionModel
                    {
                        Name = "Gauge",
                        DefinitionElementModelList = new List<GisDefinitionElementModel>
                        {
                            new GisDefinitionDecimalElementModel { Name = "Small" },
                            new GisDefinitionDecimalElementModel { Name = "Large" },
                        }
                    }
                };
                var records = new List<GisRecordModel>
                {
                    new GisRecordModel
                    {
                        TableName = "Gauge",
                        SolvarixId = 1,
                        SolvarixGraphicIdList = new List<int>(),
                        SolvarixGuid = "0b5e2f1c-3d4a-4f6b-8c7d-9e0f1a2b3c4d",
                        GisRecordValueList = new List<GisRecordValueModel>
                        {
                            new GisRecordValueDoubleModel { Name = "Small", Value = 0.00001 },
                            new GisRecordValueDoubleModel { Name = "Large", Value = 2.5e20 },
                        }
                    }
                };
                string path = Path.Combine(folders.Root, "Job_DATA.xml");

                new DataXmlFileWorker(diagnostics, path, definitions).WriteGisDataModelList(records);
                GisRecordModel record = Assert.Single(new DataXmlFileWorker(diagnostics, path, definitions).ReadGisDataModelList());

                // Exact equality means the text form must round-trip the double with no rounding
                // and no fixed-point cut-off.
                Assert.Equal(0.00001, ((GisRecordValueDoubleModel)record.GisRecordValueList[0]).Value);
                // 2.5e20 is checked exactly for the same reason.
                Assert.Equal(2.5e20, ((GisRecordValueDoubleModel)record.GisRecordValueList[1]).Value);
            }
        }

        [Fact]
        public void PdnTypedListsAndMediaEntriesWithoutDataKeepTheFollowingFieldsInPlace()
        {
            var diagnostics = new TestDiagnostics();
            using (var folders = new TestFolderProvider())
            {
                string path = Path.Combine(folders.Root, "Job.pdn");
                // Only a.jpg exists on disk. "[undefined]" and b.jpg have no file, so they are
                // written without data.
                File.WriteAllBytes(Path.Combine(folders.GetProjectMediaFolder("Job"), "a.jpg"), new byte[] { 9, 8 });
                var media = new List<MediaFileModel>
                {
                    new MediaFileModel { FileName = "[undefined]", CapsuleType = CapsuleType.photo },
                    new MediaFileModel { FileName = "b.jpg", CapsuleType = CapsuleType.none },
                    new MediaFileModel { FileName = "a.jpg", CapsuleType = CapsuleType.photo },
                };
                var worker = new PdnFileWorkerDataFiles(diagnostics, folders);
                using (var writer = new PdnBinaryWriter(path))
                {
                    // The null lists must read back as empty lists and still leave the reader at
                    // the next field.
                    writer.Write((List<double>)null, true, true);
                    writer.Write((List<int>)null, true);
                    writer.Write((List<string>)null, true);
                    writer.Write((List<bool>)null, true);
                    worker.WriteDataFiles(writer, media);
                    // Reading back 42 proves that every section before it consumed exactly its own
                    // bytes.
                    writer.Write(42);
                }
                // Deleting the file means the check on the last line can only pass if the read
                // restores it from the pdn data.
                File.Delete(Path.Combine(folders.GetProjectMediaFolder("Job"), "a.jpg"));

                using (var reader = new PdnBinaryReader(path))
                {
                    Assert.Empty(reader.ReadDataWithStartingLengthAndTypeDouble());
                    Assert.Empty(reader.ReadDataWithStartingLengthAndTypeInt());
                    Assert.Empty(reader.ReadDataWithStartingLengthAndTypeString());
                    Assert.Empty(reader.ReadDataWithStartingLengthAndTypeBool());
                    List<MediaFileModel> read = worker.ReadDataFiles(reader, System.Threading.CancellationToken.None);
                    // The entries keep their written order, including those written without data.
                    Assert.Equal(new[] { "[undefined]", "b.jpg", "a.jpg" }, read.Select(m => m.FileName));
                    Assert.Equal(42, reader.ReadInt32());
                }
                Assert.Equal(new byte[] { 9, 8 }, File.ReadAllBytes(Path.Combine(folders.GetProjectMediaFolder("Job"), "a.jpg")));
            }
        }

        [Fact]
        public void OneFileExtractsAnOldContainerWithoutHeader()
        {
            var diagnostics = new TestDiagnostics();
            using (var folders = new TestFolderProvider())
            {
                // Layout: a ushort file count, then for each file a ushort name length, the name
                // as one ushort per char, a long byte count and the bytes.
                string path = Path.Combine(folders.Root, "Old.pdt");
                using (var writer = new BinaryWriter(File.Create(path)))
                {
                    // No header: the first value is the file count.
                    writer.Write((ushort)1);
                    writer.Write((ushort)"Old.cod".Length);
                    foreach (char c in "Old.cod")
                        writer.Write((ushort)c);
                    writer.Write(3L);
                    writer.Write(new byte[] { 1, 2, 3 });
                }
                string destination = Path.Combine(folders.Root, "out");
                Directory.CreateDirectory(destination);

                // Each extracted file is listed by its full path under the destination.
                List<string> files = new OneFile(diagnostics).One2Many(path, null, destination);

                Assert.Equal(Path.Combine(destination, "Old.cod"), Assert.Single(files));
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(destination, "Old.cod")));
            }
        }
    }
}
