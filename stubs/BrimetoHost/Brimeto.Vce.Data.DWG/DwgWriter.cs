// Stand-in for Brimeto.Vce.Data.DWG.DwgWriter of the host application's SDK: a plain in-memory version with only the members the parts call.
// It writes through the drawing library's stand-in (stubs/Teigha), so the file is in that stand-in's own form, not DWG/DXF.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Export;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.DWG
{
    /// <summary>
    /// The host's drawing writer: makes a drawing (the drawing library's stand-in), hands each member to
    /// ExportEntity with the model space, and writes the drawing (DXF for a .dxf file, else DWG, in the
    /// version set).
    /// </summary>
    public class DwgWriter
    {
        public enum DwgVersions
        {
            ACAD13_14,
            ACAD15,
            ACAD18,
            ACAD21,
            ACAD24,
            R2004,
            dwg_13,
            dwg_14,
            dwg_2000,
            dwg_2004,
            dwg_2007,
            dwg_2010,
            dwg_2013,
            dwg_2018,
            // The drawing versions the sheet export names.
            AutoCAD2004,
            AutoCAD2007,
            AutoCAD2010
        }

        public enum DxfVersions
        {
            dxf_11,
            dxf_13,
            dxf_14,
            dxf_2000,
            dxf_2004,
            dxf_2007,
            dxf_2010,
            dxf_2013,
            dxf_2018,
            // The drawing versions the sheet export names.
            AutoCAD2004,
            AutoCAD2007,
            AutoCAD2010,
            AutoCAD2013
        }

        /// <summary>The drawing version a DWG file is written in.</summary>
        public DwgVersions Version { get; set; } = DwgVersions.dwg_2018;

        /// <summary>The drawing version a DXF file is written in.</summary>
        public DxfVersions VersionDxf { get; set; } = DxfVersions.dxf_2018;

        public DwgWriter(Project project)
        {
            Project = project;
        }

        public Project Project { get; }

        public virtual void Export(ICollectionOfEntities selection, string fileName)
        {
            Export((IEnumerable<ISnapIn>)selection, fileName);
        }

        public void Export(IEnumerable<ISnapIn> items, string fileName)
        {
            var database = new Teigha.TD.ExHostAppServices().createDatabase(true);
            var block = (Teigha.TD.OdDbBlockTableRecord)database.getModelSpaceId().safeOpenObject(Teigha.TD.OpenMode.kForWrite);
            var modelSpace = new ModelSpace(this, database, block);
            List<ISnapIn> members = items.ToList();
            for (int i = 0; i < members.Count; i++)
            {
                ExportEntity(modelSpace, members[i]);
                OnProgress(fileName, members.Count, i + 1);
            }
            bool dxf = string.Equals(Path.GetExtension(fileName), ".dxf", System.StringComparison.OrdinalIgnoreCase);
            database.writeFile(fileName, dxf ? Teigha.TD.SaveType.kDxfCurrent : Teigha.TD.SaveType.kDwgOrigFormat, dxf ? LibraryVersion(VersionDxf.ToString()) : LibraryVersion(Version.ToString()), false);
        }

        /// <summary>The drawing library's version of a version name (by its year; the newest for the others).</summary>
        private static Teigha.Core.DwgVersion LibraryVersion(string name)
        {
            string[] years = { "_11", "_13", "_14", "2000", "2004", "2007", "2010", "2013", "2018" };
            Teigha.Core.DwgVersion[] versions = { Teigha.Core.DwgVersion.kAC1009, Teigha.Core.DwgVersion.kAC1012, Teigha.Core.DwgVersion.kAC1014, Teigha.Core.DwgVersion.kAC1015, Teigha.Core.DwgVersion.kAC1018, Teigha.Core.DwgVersion.kAC1021, Teigha.Core.DwgVersion.kAC1024, Teigha.Core.DwgVersion.kAC1027, Teigha.Core.DwgVersion.kAC1032 };
            for (int i = 0; i < years.Length; i++)
                if (name.EndsWith(years[i], System.StringComparison.Ordinal)) return versions[i];
            return Teigha.Core.DwgVersion.kAC1032;
        }

        /// <summary>Writes one member into the drawing space and gives the id of what it wrote: CAD polylines (as lightweight
        /// polylines) and multi-line texts; the plain writer has nothing to add for other members (null).</summary>
        protected virtual object ExportEntity(IUxfRedirectable modelSpace, ISnapIn item)
        {
            if (!(modelSpace is ModelSpace space))
                return null;
            switch (item)
            {
                case Brimeto.Vce.ForeignCad.PolyLine polyline:
                    return WritePolyLine(space, polyline);
                case Brimeto.Vce.ForeignCad.MText text:
                    return WriteMText(space, text);
            }
            return null;
        }

        private static Teigha.TD.OdDbObjectId WritePolyLine(ModelSpace space, Brimeto.Vce.ForeignCad.PolyLine polyline)
        {
            var entity = Teigha.TD.OdDbPolyline.createObject();
            entity.setDatabaseDefaults(space.Database);
            Teigha.TD.OdDbObjectId id = space.Block.appendOdDbEntity(entity);
            Exporters.EntityExportHelper.SetEntityLayerAndColor(space.Database, entity, polyline.Layer, polyline.Color, space);
            double factor = space.Writer.UnitsPerMetre;
            for (int i = 0; i < polyline.Count; i++)
                entity.addVertexAt((uint)i, new Teigha.Core.OdGePoint2d(polyline[i].X * factor, polyline[i].Y * factor), polyline[i].Bulge);
            entity.setClosed(polyline.Closed);
            entity.setElevation(polyline.Elevation * factor);
            entity.setNormal(new Teigha.Core.OdGeVector3d(polyline.Normal.X, polyline.Normal.Y, polyline.Normal.Z));
            return id;
        }

        private static Teigha.TD.OdDbObjectId WriteMText(ModelSpace space, Brimeto.Vce.ForeignCad.MText text)
        {
            var entity = Teigha.TD.OdDbMText.createObject();
            entity.setDatabaseDefaults(space.Database);
            Teigha.TD.OdDbObjectId id = space.Block.appendOdDbEntity(entity);
            Exporters.EntityExportHelper.SetEntityLayerAndColor(space.Database, entity, text.Layer, text.Color, space);
            entity.setContents(text.TextString);
            entity.setTextHeight(text.Height * space.Writer.UnitsPerMetre);
            entity.setLocation(space.ConvertPointImpl(text.Point0, true, false));
            entity.setNormal(new Teigha.Core.OdGeVector3d(text.Normal.X, text.Normal.Y, text.Normal.Z));
            entity.setDirection(new Teigha.Core.OdGeVector3d(Math.Cos(text.Rotation), Math.Sin(text.Rotation), 0.0));
            return id;
        }

        /// <summary>Blocks are written as they are (not exploded), points as points; set while blocks are being exploded.</summary>
        public bool ExplodeBlock { get; set; }
        public bool ConvertPoint { get; set; }
        public bool DoingExplode { get; set; }

        /// <summary>The drawing's unit (project coordinates are in metres).</summary>
        public Brimeto.Vce.Interfaces.Units.LinearType ExportUnit { get; set; } = Brimeto.Vce.Interfaces.Units.LinearType.Meter;

        /// <summary>Raised as members are written: the file, how many there are, how many are done.</summary>
        public event ShowProgressDelegate DwgExportEvent;

        protected void OnProgress(string fileName, int total, int current) => DwgExportEvent?.Invoke(fileName, total, current);

        /// <summary>How many drawing units a metre is.</summary>
        internal double UnitsPerMetre
        {
            get
            {
                switch (ExportUnit)
                {
                    case Brimeto.Vce.Interfaces.Units.LinearType.Millimeter: return 1000.0;
                    case Brimeto.Vce.Interfaces.Units.LinearType.Centimeter: return 100.0;
                    case Brimeto.Vce.Interfaces.Units.LinearType.Kilometer: return 0.001;
                    case Brimeto.Vce.Interfaces.Units.LinearType.Foot:
                    case Brimeto.Vce.Interfaces.Units.LinearType.Feet:
                    case Brimeto.Vce.Interfaces.Units.LinearType.InternationalFoot: return 1.0 / 0.3048;
                    case Brimeto.Vce.Interfaces.Units.LinearType.USFoot: return 3937.0 / 1200.0;
                    case Brimeto.Vce.Interfaces.Units.LinearType.Inch: return 1.0 / 0.0254;
                    case Brimeto.Vce.Interfaces.Units.LinearType.Yard: return 1.0 / 0.9144;
                    case Brimeto.Vce.Interfaces.Units.LinearType.Mile: return 1.0 / 1609.344;
                    default: return 1.0;
                }
            }
        }

        /// <summary>The drawing's model space as the exporters write into it.</summary>
        internal class ModelSpace : IUxfRedirectable
        {
            internal ModelSpace(DwgWriter writer, Teigha.TD.OdDbDatabase database, Teigha.TD.OdDbBlockTableRecord block)
            {
                Writer = writer;
                Database = database;
                Block = block;
            }

            internal DwgWriter Writer { get; }
            internal Teigha.TD.OdDbDatabase Database { get; }
            internal Teigha.TD.OdDbBlockTableRecord Block { get; }

            public object UniqueDataForView { get; set; }

            public DwgExportSupport type => DwgExportSupport.kModelSpace;

            public object RawExport() => Block;

            public double[] ConvertUnits(double[] values) => values.Select(v => v * Writer.UnitsPerMetre).ToArray();

            public Teigha.Core.OdGePoint3d ConvertPointImpl(Brimeto.Vce.Geometry.Point3D point, bool convertUnits, bool flatten)
            {
                double factor = convertUnits ? Writer.UnitsPerMetre : 1.0;
                double z = flatten || double.IsNaN(point.Z) ? 0.0 : point.Z * factor;
                return new Teigha.Core.OdGePoint3d(point.X * factor, point.Y * factor, z);
            }

            /// <summary>Puts the project's text style of that serial number in the drawing (once, by its name).</summary>
            public void DemandDependent(uint serialNumber)
            {
                if (!(Writer.Project[serialNumber] is TextStyle style))
                    return;
                var styles = (Teigha.TD.OdDbSymbolTable)Database.getTextStyleTableId().safeOpenObject(Teigha.TD.OpenMode.kForWrite);
                if (styles.has(style.StyleName))
                    return;
                var record = Teigha.TD.OdDbTextStyleTableRecord.createObject();
                record.setName(style.StyleName);
                record.setTextSize(style.Height);
                record.setFont(style.Typeface, style.Weight >= 700, style.Italic, 0, 0);
                styles.add(record);
            }

            public void AddText(string text, Brimeto.Vce.Geometry.Point3D position, double yOffset, Teigha.Core.LineWeight lineWeight, int colorIndex, string typeface, double lineOffset, Brimeto.Vce.Geometry.Vector3D offset, bool flatten, System.Drawing.Color color, System.Drawing.ContentAlignment alignment)
            {
                var styles = (Teigha.TD.OdDbSymbolTable)Database.getTextStyleTableId().safeOpenObject(Teigha.TD.OpenMode.kForRead);
                Teigha.TD.OdDbObjectId styleId = styles.getAt(typeface ?? string.Empty);
                if (styleId.isNull())
                    styleId = styles.getAt("Standard");
                double height = ((Teigha.TD.OdDbTextStyleTableRecord)styleId.safeOpenObject(Teigha.TD.OpenMode.kForRead)).textSize();
                string name = alignment.ToString();
                double shift = name.StartsWith("Top") ? -yOffset : name.StartsWith("Bottom") ? yOffset : 0.0;
                var at = new Brimeto.Vce.Geometry.Point3D(position.X + lineOffset + offset.X, position.Y + shift + offset.Y, (double.IsNaN(position.Z) ? 0.0 : position.Z) + offset.Z);
                Teigha.Core.OdGePoint3d point = ConvertPointImpl(at, true, flatten);

                var entity = Teigha.TD.OdDbText.createObject();
                entity.setDatabaseDefaults(Database);
                Block.appendOdDbEntity(entity);
                entity.setTextString(text);
                entity.setTextStyle(styleId);
                entity.setHeight(height > 0 ? height : 0.2);
                entity.setPosition(point);
                entity.setAlignmentPoint(point);
                entity.setHorizontalMode(name.EndsWith("Left") ? Teigha.Core.TextHorzMode.kTextLeft : name.EndsWith("Right") ? Teigha.Core.TextHorzMode.kTextRight : Teigha.Core.TextHorzMode.kTextCenter);
                entity.setVerticalMode(name.StartsWith("Top") ? Teigha.Core.TextVertMode.kTextTop : name.StartsWith("Bottom") ? Teigha.Core.TextVertMode.kTextBottom : Teigha.Core.TextVertMode.kTextVertMid);
                entity.setLineWeight(lineWeight);
                var textColor = new Teigha.TD.OdCmColor();
                if (color.IsEmpty)
                    textColor.setColorIndex((short)colorIndex);
                else
                    textColor.setRGB(color.R, color.G, color.B);
                entity.setColor(textColor);
            }
        }
    }
}
