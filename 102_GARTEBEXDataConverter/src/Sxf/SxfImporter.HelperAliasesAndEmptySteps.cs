// The SXF importer's other names for its helpers, and its steps that read nothing. .LinearDimension, .EntityCreation and
// .RoadCenterLines call some of the class's helpers by other readable names; each of those names calls the helper it
// stands for. Below them: the ends of the line being gathered and the steps whose records are in no file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Color = System.Drawing.Color;

namespace GARTEBEX.Data.Converter.Sxf
{
    public partial class SxfImporter
    {
        // The two ends of the line being gathered (.EntityCreation): no readable field holds them.
        private Point3D lineStart = Point3D.Undefined;
        private Point3D lineEnd = Point3D.Undefined;

        // The readable names SxfImporter.LinearDimension gives the same helpers.
        private uint LayerFromCadValue(int value) => GetColor(value);
        private Color ColorFromCadValue(int value) => GetColor0(value);
        private uint LineStyleFromCadValue(int value) => GetLayer(value);
        private int WeightFromCadValue(int value) => GetLinetype(value);
        private double DistanceFromCadValue(double value) => GetAdjustLength(value);
        private static DimensionStyle.ArrowType ArrowTypeFromCode(int code, int direction) => PccArrowTypeToSsArrowType(code, direction);
        private static double ArrowSizeFromCode(int code, double scale) => PccArrowTypeToArrowSize(code, scale);
        private static Point3D ProjectPointOnLine(double fx, double fy, double cx1, double cy1, double cx2, double cy2) => FootPosition(fx, fy, cx1, cy1, cx2, cy2);
        private static bool IsZeroAngle(double angle) => IsNormalized(angle);
        private static double Distance(double sx, double sy, double ex, double ey) => Line2DLength(sx, sy, ex, ey);
        private static bool IntersectLines(double sx1, double sy1, double sx2, double sy2, double cx1, double cy1, double cx2, double cy2, out Point3D intersection)
            => IsIntersect(sx1, sy1, sx2, sy2, cx1, cy1, cx2, cy2, out intersection);
        private static double NormalizeAngle(double angle) => UnnormalizedAngleToNormalized(angle);
        private static double ToRadians(double angle) => RadianToAngle(angle);
        private ImportTransactionData[] ImportText(int layer, int color, int textStyle, string text, double posX, double posY, double height, double width, double spacing, double angle, double slant, int basePoint, int direction)
            => CreateMText(layer, color, textStyle, text, posX, posY, height, width, spacing, angle, slant, basePoint, direction);
        private uint ImportAnnotation(ImportTransactionData data, int sheetIndex, IMemberManagement memberManagement) => CreateEntity(data, sheetIndex, memberManagement);
        private static void ComputeTextLine(double x, double y, double height, double width, double angle, int alignment, int direction, out Point3D start, out Point3D end)
            => GetPickPoint(x, y, height, width, angle, alignment, direction, out start, out end);

        // The readable names SxfImporter.EntityCreation and .RoadCenterLines give them.
        private uint GetLineType(int value) => GetLayer(value);
        private int GetLineWeight(int value) => GetLinetype(value);
        private void ReportProgress() => AddProgressValue();
        private static SxfObjectNode Verify(SxfObjectNode baseNode, List<SxfObjectNode> nodes, out double minimumValue, bool ascending, bool spiral)
            => GetGMSpiral(baseNode, nodes, out minimumValue, ascending, spiral);

        // The steps whose records are in no file.

        /// <summary>Reads the open drawing's definition tables (colours, line types, widths, text fonts) into the lookups
        /// GetColor, GetColor0, GetLayer, GetLinetype and GetLineStyle read. Which tables an SXF file has and their records
        /// are the published format's and are in no file, so none is read here: the lookups keep their defaults.</summary>
        private void ReadDefinitionTables(IntPtr pSxf)
        {
        }

        /// <summary>Puts one feature of an assembly into its block or destination. Which SXF features there are and their
        /// record layouts are the published format's and are in no file, so no feature is read here; it is counted as read.</summary>
        private void FindHAL_Assemble(IntPtr pSxf, int assemblyType, string featureName, IntPtr feature, IMemberManagement destination, bool byLayer)
        {
        }

        /// <summary>A composite curve's block was added to the feature table: what follows from it is in no file.</summary>
        private void OnBlockAdded()
        {
        }

        /// <summary>A composite curve's block is complete: what it is given beyond its features is in no file.</summary>
        private void AppendBlock(BlockView block)
        {
        }

        /// <summary>Whether a composite figure is not made into a block: the rule is in no file, so none is left out.</summary>
        private static bool IsExcludedBlockName(string name) => false;
    }
}
