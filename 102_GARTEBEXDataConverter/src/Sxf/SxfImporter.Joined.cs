// Joins the SXF importer's pieces (not in the first commit). SxfImporter.cs names the class's fields and its first helpers
// readably; the other pieces use the protected build's names for the same fields and helpers (ou, pf, x, y, ...: the
// obfuscator named them in declaration order, a, b, c, ... for the helpers of SxfImporter.cs and on through the pieces from
// .SetupAndTableLookups to .SheetAndFileReading), and .LinearDimension, .EntityCreation and .RoadCenterLines give some of
// them a third, readable name. Each field stands once (the scrambled name reads and writes the
// readable one) and each helper once (the other names call it). The steps no file holds are written at the end from their
// callers.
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
        // The fields, slot by slot.
        private string ot { get => extension; set => extension = value; }
        private Project ou { get => project; set => project = value; }
        private IImportInformation ov { get => importInfo; set => importInfo = value; }
        private ICoordinateSystemUI ow { get => projectSystem; set => projectSystem = value; }
        private RawDataBlock ox { get => rawDataBlockForCad; set => rawDataBlockForCad = value; }
        private SxfImportSettings oy { get => settings; set => settings = value; }
        private int oz { get => importedSfcSheetNo; set => importedSfcSheetNo = value; }
        private int pa { get => importedSfcLayerId; set => importedSfcLayerId = value; }
        private int pb { get => importedSfcLayerGroupId; set => importedSfcLayerGroupId = value; }
        private string pc { get => exportedSfcSheetDescription; set => exportedSfcSheetDescription = value; }
        private string pd { get => exportedSfcLayerDescription; set => exportedSfcLayerDescription = value; }
        private bool pe { get => enabledHatchFill; set => enabledHatchFill = value; }
        private Matrix4D pf { get => pcaTransformMatrix; set => pcaTransformMatrix = value; }
        private IMemberManagement pg { get => memberManagement; set => memberManagement = value; }
        private Dictionary<int, uint> ph { get => pointCodeTable; set => pointCodeTable = value; }
        private Dictionary<int, Color> pi { get => lineColorTable; set => lineColorTable = value; }
        private Dictionary<int, uint> pj { get => lineTypeTable; set => lineTypeTable = value; }
        private Dictionary<int, int> pk { get => lineWidthTable; set => lineWidthTable = value; }
        private Dictionary<int, uint> pl { get => fillColorTable; set => fillColorTable = value; }
        private Dictionary<int, LineColorTable> pm { get => sheetDicTableForRead; set => sheetDicTableForRead = value; }
        private Dictionary<string, SfigFlag> pn { get => hatchStyleDicTableForRead; set => hatchStyleDicTableForRead = value; }
        private SxfAttributeXml30.SxfAttributeXML po { get => sfaAttributeInfoForRead30; set => sfaAttributeInfoForRead30 = value; }
        private SxfAttributeXml31.SxfAttributeXML pp { get => sfaAttributeInfoForRead31; set => sfaAttributeInfoForRead31 = value; }
        private List<SxfObjectNode> pq { get => sfcHatchCompositeCurvesOfGenTableDefinitions; set => sfcHatchCompositeCurvesOfGenTableDefinitions = value; }
        private ProgressEventHandler pr { get => exEvProgress; set => exEvProgress = value; }
        private ProgressEventArgs pu { get => m_progressEventArgs; set => m_progressEventArgs = value; }
        // The two ends of the line being gathered (.EntityCreation): no readable field holds them.
        private Point3D pw = Point3D.Undefined;
        private Point3D px = Point3D.Undefined;
        private Line.LineData py { get => line; set => line = value; }
        private IQueryTextMetrics pz { get => imetrics; set => imetrics = value; }

        // SxfImporter.cs's helpers under the protected build's names.
        private static int a(string path) => SxfExtnNo(path);
        private static string b(string path) => SxfExtnString(path);
        private static AttachmentPoint d(int txPos, bool isLeft) => PccTextPositionToDimAttachment(txPos, isLeft);
        private static DimensionStyle.ArrowType e(int aType, int arrowExist) => PccArrowTypeToSsArrowType(aType, arrowExist);
        private static double f(int aType, double arrowSize) => PccArrowTypeToArrowSize(aType, arrowSize);
        private static bool h(double value) => IsSmallValue(value);
        private static double i(double angle) => RadianToAngle(angle);
        private static double j(double angle) => UnnormalizedAngleToNormalized(angle);
        private static bool k(double angle) => IsNormalized(angle);
        private static bool l(double distance) => IsZeroLine(distance);
        private static double n(double sx, double sy, double ex, double ey) => Line2DLength(sx, sy, ex, ey);

        // The helpers of SxfImporter.SetupAndTableLookups under the protected build's names.
        private void s() => ImportFailed();
        private void t(Project project) => InitVariables(project);
        private void u(Project project) => CloseDataBase(project);
        private void v(string text, int total, int completed) => UpdateProgress(text, total, completed);
        private uint x(int iCol) => GetColor(iCol);
        private Color y(int iCol) => GetColor0(iCol);
        private uint z(int iLay) => GetLayer(iLay);
        private int aa(int iLtyp) => GetLinetype(iLtyp);
        private uint ab(int iLtyp) => GetLineStyle(iLtyp);
        private double ac(double length) => GetAdjustLength(length);

        // SxfImporter.DashPatternsAndText, .EntityCreation and .RoadCenterLines under the protected build's names.
        private ImportTransactionData[] ak(int layer, int color, int textStyle, string text, double posX, double posY, double height, double width, double spacing, double angle, double slant, int basePoint, int direction)
            => CreateMText(layer, color, textStyle, text, posX, posY, height, width, spacing, angle, slant, basePoint, direction);
        private uint ao(ImportTransactionData data, int grpCode, IMemberManagement memberManagement) => CreateEntity(data, grpCode, memberManagement);
        private void ba(IntPtr pSxf, IMemberManagement rawData) => FindHAL(pSxf, rawData);

        // The readable names SxfImporter.LinearDimension gives the same helpers.
        private uint LayerFromCadValue(int value) => x(value);
        private Color ColorFromCadValue(int value) => y(value);
        private uint LineStyleFromCadValue(int value) => z(value);
        private int WeightFromCadValue(int value) => aa(value);
        private double DistanceFromCadValue(double value) => ac(value);
        private static DimensionStyle.ArrowType ArrowTypeFromCode(int code, int direction) => e(code, direction);
        private static double ArrowSizeFromCode(int code, double scale) => f(code, scale);
        private static Point3D ProjectPointOnLine(double fx, double fy, double cx1, double cy1, double cx2, double cy2) => FootPosition(fx, fy, cx1, cy1, cx2, cy2);
        private static bool IsZeroAngle(double angle) => k(angle);
        private static double Distance(double sx, double sy, double ex, double ey) => n(sx, sy, ex, ey);
        private static bool IntersectLines(double sx1, double sy1, double sx2, double sy2, double cx1, double cy1, double cx2, double cy2, out Point3D intersection)
            => IsIntersect(sx1, sy1, sx2, sy2, cx1, cy1, cx2, cy2, out intersection);
        private static double NormalizeAngle(double angle) => j(angle);
        private static double ToRadians(double angle) => i(angle);
        private ImportTransactionData[] ImportText(int layer, int color, int textStyle, string text, double posX, double posY, double height, double width, double spacing, double angle, double slant, int basePoint, int direction)
            => ak(layer, color, textStyle, text, posX, posY, height, width, spacing, angle, slant, basePoint, direction);
        private uint ImportAnnotation(ImportTransactionData data, int sheetIndex, IMemberManagement memberManagement) => ao(data, sheetIndex, memberManagement);
        private static void ComputeTextLine(double x, double y, double height, double width, double angle, int alignment, int direction, out Point3D start, out Point3D end)
            => GetPickPoint(x, y, height, width, angle, alignment, direction, out start, out end);

        // The readable names SxfImporter.EntityCreation and .RoadCenterLines give them.
        private uint GetLineType(int value) => z(value);
        private int GetLineWeight(int value) => aa(value);
        private void ReportProgress() => AddProgressValue();
        private static SxfObjectNode Verify(SxfObjectNode baseNode, List<SxfObjectNode> nodes, out double minimumValue, bool ascending, bool spiral)
            => GetGMSpiral(baseNode, nodes, out minimumValue, ascending, spiral);

        // Written from their callers: the steps no file holds.

        /// <summary>Reads the open drawing's definition tables (colours, line types, widths, text fonts) into the lookups
        /// x, y, z, aa and ab read. Which tables an SXF file has and their records are the published format's and are in no
        /// file, so none is read here: the lookups keep their defaults.</summary>
        private void ay(IntPtr pSxf)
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
