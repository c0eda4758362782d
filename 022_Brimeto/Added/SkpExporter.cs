using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.Skp.SkpLib;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using static Brimeto.Vce.Data.Skp.SkpExportHelper;
using Layer = Brimeto.Vce.Core.Components.Layer;

namespace Brimeto.Vce.Data.Skp
{
    /// <summary>
    /// Writes the selected points and lines to a SketchUp model: each point an instance of the
    /// coordinate point component (named after the point), each line its edges; the model keeps the
    /// export origin. The same selection goes to an XML file beside it.
    /// </summary>
    [ExportAtttribute]
    [Guid("6C1E2B8D-4F7A-4B35-9E0D-2A8C5F13B7E4")]
    public class SkpExporter : IExporter
    {
        internal const string CoordinatePointComponentName = "tagElementCoordinatePoint";

        private readonly SkpExporterSettings m_Settings = new SkpExporterSettings();
        internal Project m_Project;
        private string m_ProblemDescription;

        public string DefaultFileExtension => "skp";

        public string Description => StringTable.SkpExporterDescription;

        public FileType ExportType => FileType.Binary;

        public ExporterGroup Group => ExporterGroup.Cad;

        public string ProblemDescription => m_ProblemDescription;

        public IExporterSettings Settings => m_Settings;

        public event ProgressEventHandler Progress;

        public void Export(IProject iProject, IExportInputData inputData, string fileName)
        {
            m_Project = iProject as Project;
            // Defaults are loaded only while no file format is set, so a second export keeps the
            // settings already chosen.
            if (m_Settings.FileFormat == null)
                m_Settings.SetDefaultValues(iProject);

            // On failure every validation message goes on its own line of ProblemDescription, and
            // nothing is written.
            if (ValidateData(iProject, inputData, out IDictionary messages, out _) != ValidationResult.Valid)
            {
                m_ProblemDescription = string.Join(Environment.NewLine, messages.Values.Cast<string>());
                throw new ExporterFailureException(m_ProblemDescription);
            }

            // The export origin is the second element of the input data's object array; other data
            // shapes fail this cast.
            Point3D origin = (Point3D)((object[])((IExportInputDataExt)inputData).Data)[1];
            m_Settings.FileName = fileName;

            // Terminate sits in the finally so the library is shut down even when writing or
            // saving throws; the model is disposed before that.
            UtilAPI.Initialize();
            try
            {
                using (SkpLib.Model model = new SkpLib.Model())
                {
                    Entities root = model.GetRootComponent();
                    WritePoints(model, root, inputData.Selection.OfType<IPointLocation>().ToArray(), origin);
                    // Only lines that are members of the world view are written.
                    WriteLines(model, root, inputData.Selection.OfType<IPolyseg>().Where(p => ISnapInHelpers.IsWorldViewMember((ISnapIn)p)).ToArray(), origin);
                    // Coordinates are always written relative to the origin; this only records the
                    // origin in the model.
                    if (m_Settings.SaveCoordinates)
                        model.SetOrigin(origin.X, origin.Y, origin.Z);
                    if (!model.SaveFile(fileName, m_Settings.SkpVersions))
                        throw new ExporterFailureException(StringTable.IoException);
                }
            }
            finally
            {
                UtilAPI.Terminate();
            }

            // The XML is written only after the model saved, since a failed save throws first.
            using (WriteToXML xml = new WriteToXML(this, origin))
            {
                xml.Write(inputData.Selection, Path.ChangeExtension(fileName, ".xml"));
            }
            // Settings are stored as new defaults only after both files were written.
            m_Settings.SaveDefaultValues();
        }

        /// <summary>Each point becomes an instance of the coordinate point component, named after the point and placed at its position.</summary>
        private void WritePoints(SkpLib.Model model, Entities root, IPointLocation[] points, Point3D origin)
        {
            // With no points, no component definition is added to the model.
            if (points.Length == 0)
                return;
            // An existing definition of that name is reused so the model never holds two.
            ComponentDefinition definition = model.FindComponentDefinition(CoordinatePointComponentName);
            if (definition == null)
            {
                definition = new ComponentDefinition(CoordinatePointComponentName);
                model.AddComponentDefinitions(new[] { definition });
            }
            for (int i = 0; i < points.Length; i++)
            {
                Point3D position = ToModel(points[i].Position, origin);
                // The translation goes in the fourth row. For example, point (5, 2, 1) with origin
                // (1, 1, 1) gives (4, 1, 0) before unit conversion.
                Matrix4D transform = new Matrix4D();
                transform[3, 0] = position.X;
                transform[3, 1] = position.Y;
                transform[3, 2] = position.Z;
                ComponentInstance instance = new ComponentInstance(definition);
                instance.TransformBy(transform);
                // The instance name is the point's name with surrounding blanks trimmed.
                root.AddInstance(instance, LookupPointName(points[i]).Trim());
                SetLayer(model, instance, points[i]);
                SetProgress(i + 1, points.Length);
            }
        }

        /// <summary>Each line becomes the edges of its linearized shape, with the line's layer and colour.</summary>
        private void WriteLines(SkpLib.Model model, Entities root, IPolyseg[] lines, Point3D origin)
        {
            IModel3DCompSettings settings = Model3DCompSettings.ProvideSettingsObject(m_Project);
            for (int i = 0; i < lines.Length; i++)
            {
                PolySeg polySeg3d = ((IHorizontalPolyseg)lines[i]).ComputePolySeg();
                // Lines without horizontal geometry are skipped and report no progress.
                if (polySeg3d == null)
                    continue;
                PolySeg polySeg = polySeg3d.Linearize(settings.HorzProximityTolerance, settings.VertProximityTolerance, settings.MaximumSegmentLength, ((IVerticalPolyseg)lines[i]).ComputeVerticalPolySeg(), false, 0);
                List<Edge> edges = new List<Edge>();
                // Runs over consecutive node pairs, so a polyseg with fewer than two nodes yields
                // no edges.
                for (var node = polySeg.FirstNode; node?.Next != null; node = node.Next)
                {
                    Point3D start = ToModel(node.Point, origin);
                    Point3D end = ToModel(node.Next.Point, origin);
                    // Segments no longer than ePsilon are dropped, so repeated nodes produce no
                    // zero-length edges.
                    if (Line3D.Length(ref start, ref end) <= ePsilon)
                        continue;
                    Edge edge = new Edge(start, end);
                    SetLayer(model, edge, lines[i]);
                    edge.Color = GetColor(lines[i]);
                    edges.Add(edge);
                }
                root.AddEdges(edges.ToArray());
                SetProgress(i + 1, lines.Length);
            }
        }

        private Point3D ToModel(Point3D position, Point3D origin)
        {
            // A point without elevation (NaN) lands at model height 0. For example, with origin Z
            // 100, a Z of 105 gives 5 but NaN gives 0.
            double z = double.IsNaN(position.Z) ? 0.0 : position.Z - origin.Z;
            // The offset from the origin is taken in meters first and then converted to project
            // units.
            return new Point3D(ConvertFromMeter(position.X - origin.X, m_Project), ConvertFromMeter(position.Y - origin.Y, m_Project), ConvertFromMeter(z, m_Project));
        }

        /// <summary>Puts the entity on the model layer named after the member's layer; members of the default layer stay on the model's own.</summary>
        private void SetLayer(SkpLib.Model model, SKPEntity entity, object member)
        {
            Layer layer = GetLayer(member);
            // Members of the default layer, recognised by its serial number, and unnamed layers
            // stay on the model's own layer.
            if (layer != null && layer.SerialNumber != unchecked((uint)InvariantComponentIds.DefaultLayer) && !string.IsNullOrEmpty(layer.Name))
                entity.Layer = model.CreateLayer(layer.Name);
        }

        /// <summary>The project layer a member is drawn on, or null.</summary>
        internal Layer GetLayer(object item)
        {
            // Without a project, no layer is found.
            if (item is IViewMember viewMember)
                return m_Project?.Concordance.Lookup(viewMember.Layer) as Layer;
            if (item is Brimeto.Vce.ForeignCad.ViewableEntity entity)
                return m_Project?.Concordance.Lookup(entity.Layer) as Layer;
            return null;
        }

        /// <summary>The colour a member is drawn in (white where it has none).</summary>
        internal Color GetColor(object item)
        {
            if (item is IViewMember viewMember)
                return viewMember.Color;
            if (item is Brimeto.Vce.ForeignCad.ViewableEntity entity)
                return entity.Color;
            return Color.White;
        }

        private void SetProgress(int count, int total)
        {
            // Integer percentage, e.g. 1 of 3 gives 33. Total is at least 1 because this is only
            // called inside the loops. Lines restart the count after points.
            Progress?.Invoke(this, new ProgressEventArgs { ProgressPercentage = 100 * count / total });
        }
    }
}
