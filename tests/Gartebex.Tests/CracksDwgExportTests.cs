using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.DWG;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using GARTEBEX.Data.Converter.CrackDWG;
using Teigha.TD;
using Xunit;

namespace Gartebex.Tests
{
    /// <summary>102's crack drawing export (CracksDwgExporter): cracks made here are written into a drawing (the drawing
    /// library's stand-in) that is read back. The exporter's licence (cracks) is refused by the host; these begin behind it.</summary>
    public class CracksDwgExportTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "gx102b-" + Guid.NewGuid().ToString("N"));

        public CracksDwgExportTests() => Directory.CreateDirectory(folder);

        public void Dispose()
        {
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private class LabelFont : Brimeto.Sdk.UserInterfaces.IFont
        {
            public string Typeface => "Arial";
            /// <summary>
            /// The label height check below expects this 0.25.
            /// </summary>
            public double Height => 0.25;
        }

        private static CrackElm Crack(Project project, string name, uint layer, params (double x, double y, double width)[] points)
        {
            var crack = project.GetMemberContainer(MandatoryContainers.WorldView).Add<CrackElm>();
            crack.CrackName = name;
            crack.Layer = layer;
            foreach (var p in points)
                crack.CrackPoints.Add(new CrackElm.CrackPoint(new Point3D(p.x, p.y, 0), p.width, double.NaN));
            return crack;
        }

        private static CracksDwgExporter Exporter(Matrix4D cuttingPlane)
        {
            var exporter = new CracksDwgExporter();
            var settings = (CracksDwgExporter.CracksDwgExportSettings)exporter.Settings;
            settings.CuttingPlaneUCS = cuttingPlane;
            settings.ExportUnit = LinearType.Meters;
            settings.ExportedNotation = NotationType.Name;
            settings.LabelFont = new LabelFont();
            return exporter;
        }

        private static List<OdDbEntity> ModelSpace(OdDbDatabase db)
        {
            var entities = new List<OdDbEntity>();
            // The model space is opened for reading only, and the entities are collected in
            // drawing order.
            var block = (OdDbBlockTableRecord)db.getModelSpaceId().safeOpenObject(OpenMode.kForRead);
            for (OdDbObjectIterator it = block.newIterator(); !it.done(); it.step())
                entities.Add(it.entity());
            return entities;
        }

        [Fact]
        public void CracksGoOnTheirLayerAsPolylinesSplitByWidthBandWithTheirNames()
        {
            var project = new Project("Cracks");
            var layer = project.GetMemberContainer(MandatoryContainers.Layers).Add<Layer>();
            layer.Name = "Wall cracks";
            // 0.1 mm is in the first width band (blue), 0.3 mm in the second (green): the crack is drawn in two pieces.
            var crack = Crack(project, "C1", layer.SerialNumber, (0, 0, 0.1), (1, 0, 0.1), (2, 0, 0.3), (2, 1, 0.3));
            // A one-point crack draws nothing, not even its name.
            var single = Crack(project, "C2", layer.SerialNumber, (5, 5, 0.1));
            var image = (OrthoReferencedImage)Brimeto.Vce.Data.RawData.RawDataContainer.ProvideRawDataContainer(project).Add(typeof(OrthoReferencedImage));
            image.Name = "wall";
            image.FileProperties.FullName = Path.Combine(folder, "wall.jpg");
            image.Filename = image.FileProperties.FullName;
            image.WidthPixels = 400;
            image.HeightPixels = 200;
            image.UpperLeftGrid = new Point3D(0, 2, 0);
            image.UpperRightGrid = new Point3D(4, 2, 0);
            image.LowerLeftGrid = new Point3D(0, 0, 0);
            image.LowerRightGrid = new Point3D(4, 0, 0);
            var world = project.GetMemberContainer(MandatoryContainers.WorldView);
            var outline = world.Add<Brimeto.Vce.ForeignCad.PolyLine>();
            outline.Layer = layer.SerialNumber;
            // Elevation 5 and a downward normal must come out flat, at elevation 0 with normal z =
            // 1.
            outline.Elevation = 5;
            outline.Normal = new Vector3D(0, 0, -1);
            foreach (var (x, y) in new[] { (0.0, 0.0), (1.0, 1.0), (2.0, 0.0) })
                outline.AddNode(new Brimeto.Vce.ForeignCad.PolyLine.PolyLineNode { X = x, Y = y });
            var note = world.Add<Brimeto.Vce.ForeignCad.MText>();
            note.TextString = "see photo";
            // The z of 7 must come out as 0.
            note.Point0 = new Point3D(3, 4, 7);
            var damage = world.Add<DamageArea>();
            damage.Layer = layer.SerialNumber;
            // The closed 2×1 rectangle has a perimeter of 2 + 1 + 2 + 1 = 6, which is labelled as
            // L=6.00m.
            foreach (var (x, y) in new[] { (10.0, 0.0), (12.0, 0.0), (12.0, 1.0), (10.0, 1.0), (10.0, 0.0) })
                damage.AddElement(new Brimeto.Vce.Alignment.Linestring.LinestringPoint(new Point3D(x, y, 0)));
            // Any cutting plane lets the export go ahead. A null plane writes nothing, as the next
            // test shows.
            var exporter = Exporter(new Matrix4D());
            ((CracksDwgExporter.CracksDwgExportSettings)exporter.Settings).ExportedDamageNotation = DamageNotationType.AreaAndPerimeter;
            var input = new ExportInputData(new ISnapIn[] { crack, single, outline, note, damage, image });
            string file = Path.Combine(folder, "cracks" + exporter.DefaultFileExtension);

            // The licence is refused, yet the export below still runs.
            Assert.False(exporter.IsLicenseValid());
            Assert.Equal(ValidationResult.Success, exporter.ValidateData(project, input, out var errors, out _));
            Assert.Empty(errors);
            exporter.Export(project, input, file);

            OdDbDatabase db = new ExHostAppServices().readFile(file);
            Assert.Equal(".dwg", Path.GetExtension(file));
            // A default export writes this drawing version and the .dwg extension.
            Assert.Equal(Teigha.Core.DwgVersion.kAC1032, db.originalFileVersion());
            List<OdDbEntity> entities = ModelSpace(db);
            // The 8 entities are the image, 2 crack pieces, 1 label, the polyline, the MText, the
            // damage outline and the damage label.
            Assert.Equal(8, entities.Count);   // the image first; the one-point crack draws nothing (nor its name)

            // The image goes first, placed by its lower left corner with its width and height as axes, on its definition.
            var raster = Assert.IsType<OdDbRasterImage>(entities[0]);
            var def = (OdDbRasterImageDef)raster.imageDefId().safeOpenObject(OpenMode.kForRead);
            Assert.Equal("wall.jpg", def.sourceFileName());
            // The non-zero seed values prove that getOrientation overwrote them.
            var origin = new Teigha.Core.OdGePoint3d(9, 9, 9);
            var u = new Teigha.Core.OdGeVector3d(0, 0, 0);
            var v = new Teigha.Core.OdGeVector3d(0, 0, 0);
            raster.getOrientation(origin, u, v);
            // The lower left (0,0) is the origin, with u = (4,0) and v = (0,2) as the image's
            // width and height in the drawing.
            Assert.Equal((0.0, 0.0, 4.0, 0.0, 0.0, 2.0), (origin.x, origin.y, u.x, u.y, v.x, v.y));
            // Dropping the image shifts every following index down by one.
            entities.RemoveAt(0);

            var pieces = new[] { (OdDb3dPolyline)entities[0], (OdDb3dPolyline)entities[1] };
            var vertices = new List<List<(double, double)>>();
            foreach (var piece in pieces)
            {
                Assert.Equal("Wall cracks", piece.layer());
                var points = new List<(double, double)>();
                for (OdDbObjectIterator it = piece.vertexIterator(); !it.done(); it.step())
                {
                    var p = ((OdDb3dPolylineVertex)it.entity()).position();
                    points.Add((p.x, p.y));
                }
                vertices.Add(points);
            }
            // The band change at (2,0) ends the first piece and starts the second, so that point
            // appears in both.
            Assert.Equal(new[] { (0.0, 0.0), (1.0, 0.0), (2.0, 0.0) }, vertices[0]);
            Assert.Equal(new[] { (2.0, 0.0), (2.0, 1.0) }, vertices[1]);
            // The linetype is read from the first vertex of the first piece.
            Assert.Equal("Continuous", pieces[0].vertexIterator().entity().linetype());

            var label = Assert.IsType<OdDbText>(entities[2]);
            Assert.Equal("Crack C1", label.textString());
            Assert.Equal(0.25, label.height());
            Assert.Equal("Arial", ((OdDbTextStyleTableRecord)label.textStyle().safeOpenObject(OpenMode.kForRead)).getName());
            Assert.True(((OdDbSymbolTable)db.getLayerTableId().safeOpenObject(OpenMode.kForRead)).has("Wall cracks"));

            // CAD polylines and texts are laid flat, seen from above.
            var polyline = Assert.IsType<OdDbPolyline>(entities[3]);
            Assert.Equal(("Wall cracks", 3u, 0.0, 1.0), (polyline.layer(), polyline.numVerts(), polyline.elevation(), polyline.normal().z));
            var text = Assert.IsType<OdDbMText>(entities[4]);
            Assert.Equal(("see photo", 3.0, 4.0, 0.0), (text.contents(), text.location().x, text.location().y, text.location().z));

            // A damage area is drawn round its outline and labelled with its area (at the part's area rate) and perimeter.
            Assert.Equal("Wall cracks", Assert.IsType<OdDb3dPolyline>(entities[5]).layer());
            Assert.Equal("A=0.46 L=6.00m", Assert.IsType<OdDbText>(entities[6]).textString());
        }

        [Fact]
        public void WithoutACuttingPlaneNothingIsWrittenAndAnOldFileIsGone()
        {
            var project = new Project("Cracks");
            var crack = Crack(project, "C1", 0, (0, 0, 0.1), (1, 0, 0.1));
            var exporter = Exporter(null);
            string file = Path.Combine(folder, "cracks.dwg");
            // The old file must be removed even though nothing new is written.
            File.WriteAllText(file, "old");

            exporter.Export(project, new ExportInputData(new ISnapIn[] { crack }), file);

            Assert.False(File.Exists(file));
        }
    
        [Fact]
        public void TheDrawingVersionSavedAsDefaultIsTheOneANewExportStartsWith()
        {
            var saved = new CracksDwgExporter.CracksDwgExportSettings { Version = CracksDwgWriter.CrackDwgVersions.dxf_2000 };
            saved.SaveDefaultValues();

            var settings = new CracksDwgExporter.CracksDwgExportSettings();
            settings.SetDefaultValues(new Project("Cracks"));

            Assert.Equal(CracksDwgWriter.CrackDwgVersions.dxf_2000, settings.Version);
            // The file name's extension follows the saved version, so a dxf version gives .dxf.
            Assert.Equal(".dxf", Path.GetExtension(settings.FileName));
        }
}
}
