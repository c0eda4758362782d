/*
 * Part of an SXF drawing importer plug-in for .sfc and .p21 files, holding its constants, state
 * fields and the members the IImporter contract asks for. The Progress event uses lock-free
 * subscription. RawDataBlock is created lazily in the project's raw data container and then
 * cached. The remaining static helpers turn SXF numeric codes (text positions 1–9, arrow types,
 * mirror codes) into platform enums, sizes and points. Small planar geometry wrappers around
 * Line2D and Matrix4D give distances, feet of perpendiculars, line intersections and rotated box
 * centres.
 */
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using GARTEBEX.Data.Converter.Sxf;
using GARTEBEX.Data.Converter.Sxf.SxfAttributeXml30;
using GARTEBEX.Data.Converter.Sxf.SxfAttributeXml31;
using SxfSheetDefinition = GARTEBEX.Data.Converter.Sxf.SxfImporter.LineColorTable;
using SxfHatchStyleDefinition = GARTEBEX.Data.Converter.Sxf.SxfImporter.SfigFlag;
using SxfHatchCompositeCurveDefinition = GARTEBEX.Data.Converter.Sxf.SxfImporter.SxfObjectNode;
using GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Media;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.ForeignCad;
using LineData = Brimeto.Vce.ForeignCad.Line.LineData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Mapping.Model;
using Brimeto.Vce.Surface;
using Brimeto.Vce.Surface.Surfaces;
using Brimeto.Vce.Units;
using AttachmentPoint = Brimeto.Vce.ForeignCad.AttachmentPoint;
using Color = System.Drawing.Color;
using Matrix = Brimeto.Vce.Geometry.Matrix4D;
using Point = System.Drawing.Point;

namespace GARTEBEX.Data.Converter.Sxf
{
	[Import]
	[Guid("3FE37D07-DC67-4993-930F-4A00935C45EF")]
	public partial class SxfImporter : IImporter
	{
		/// <summary>
		/// SxfExtnNo recognises the .sfc and .p21 extensions; SxfExtnString uses .saf to build a
		/// sibling path.
		/// </summary>
		private const string sfcExtension = ".sfc";
		private const string p21Extension = ".p21";
		private const string safExtension = ".saf";
		private const string Ver3_0 = "3.0";
		private const string Ver3_1 = "3.1";
		private const string NewLineSeparator = "$$";
		private const string ReturnMark = "$$ATRU$$";
		private const string ReturnMarkBackgroundColor = "$$背景色$$色$$";
		private const string DescriptionMark = "$$CONTOUR$$";
		private const string AttributeMarker = "$$ATRF$$";
		private const string ContourType = "等高線";
		private const string HatchStyle7 = "sxf_hatch_style_7_symbol";
		private const string HatchStyle8 = "sxf_hatch_style_8_symbol";
		/// <summary>
		/// Format strings: CompositeStr takes one argument and CompositeStrWithSubNo two, so
		/// string.Format(CompositeStrWithSubNo, 3, 1) gives "CompositeCurve_3_1".
		/// </summary>
		private const string CompositeStr = "CompositeCurve_{0}";
		private const string CompositeStrWithSubNo = "CompositeCurve_{0}_{1}";
		private const string LayerNameFormat = "{0}_{1}";
		private const string SXF = "Sxf";
		/// <summary>
		/// Takes three placeholders: a name and two values shown in parentheses, as "{0} ({1} x
		/// {2})".
		/// </summary>
		private const string RotatedFontName = "{0} ({1} x {2})";
		private const string DefaultFontName = "Meiryo UI";

		/// <summary>
		/// Returned as-is by ImportTypeDescriptionFoundDuringCanImport.
		/// </summary>
		private string extension;
		private Project project;
		private IImportInformation importInfo;
		private ICoordinateSystemUI projectSystem;
		/// <summary>
		/// Cache behind the RawDataBlock property; null until the property is first read.
		/// </summary>
		private RawDataBlock rawDataBlockForCad;
		private SxfImportSettings settings;
		private int importedSfcSheetNo;
		private int importedSfcLayerId;
		private int importedSfcLayerGroupId;
		private string exportedSfcSheetDescription;
		private string exportedSfcLayerDescription;
		private bool enabledHatchFill;
		private Matrix pcaTransformMatrix;
		private IMemberManagement memberManagement;
		private Dictionary<int, uint> pointCodeTable;
		private Dictionary<int, Color> lineColorTable;
		private Dictionary<int, uint> lineTypeTable;
		private Dictionary<int, int> lineWidthTable;
		private Dictionary<int, uint> fillColorTable;
		/// <summary>
		/// The using aliases at the top resolve SxfSheetDefinition to the nested LineColorTable,
		/// SxfHatchStyleDefinition to SfigFlag and SxfHatchCompositeCurveDefinition to
		/// SxfObjectNode.
		/// </summary>
		private Dictionary<int, SxfSheetDefinition> sheetDicTableForRead;
		private Dictionary<string, SxfHatchStyleDefinition> hatchStyleDicTableForRead;
		private SxfAttributeXml30.SxfAttributeXML sfaAttributeInfoForRead30;
		private SxfAttributeXml31.SxfAttributeXML sfaAttributeInfoForRead31;
		private List<SxfHatchCompositeCurveDefinition> sfcHatchCompositeCurvesOfGenTableDefinitions;
		private ProgressEventHandler exEvProgress;

		/// <summary>
		/// Backs DestinationContainer; it is a separate field from memberManagement above.
		/// </summary>
		private IMemberManagement imemberManagement;
        private LineData line;
        private IQueryTextMetrics imetrics;

		/// <summary>
		/// Each accessor reads the delegate, builds the combined one and stores it only if the
		/// field still holds what was read. If another thread changed it meanwhile, CompareExchange
		/// returns that newer value and the loop retries with it, so concurrent subscriptions are
		/// not lost.
		/// </summary>
		public event ProgressEventHandler Progress
		{
			add
			{
				ProgressEventHandler current = this.exEvProgress;
				ProgressEventHandler original;
				do
				{
					original = current;
					ProgressEventHandler updated = (ProgressEventHandler)Delegate.Combine(original, value);
					current = Interlocked.CompareExchange<ProgressEventHandler>(ref this.exEvProgress, updated, original);
				}
				while (current != original);
			}
			// Mirrors add; Delegate.Remove yields null once the last handler is gone, leaving the
			// event empty.
			remove
			{
				ProgressEventHandler current = this.exEvProgress;
				ProgressEventHandler original;
				do
				{
					original = current;
					ProgressEventHandler updated = (ProgressEventHandler)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange<ProgressEventHandler>(ref this.exEvProgress, updated, original);
				}
				while (current != original);
			}
		}

		public RawDataBlock RawDataBlock
		{
			get
			{
				// The block is created from whatever project holds at the first read and reused
				// afterwards, so later changes to project do not affect it.
				if (this.rawDataBlockForCad == null)
				{
					RawDataContainer orCreateRawDataBlock = RawDataContainer.ProvideRawDataContainer(this.project);
					// Add takes a type and returns a base reference; the cast is needed to set
					// ImportType on the new block.
					this.rawDataBlockForCad = (RawDataBlock)orCreateRawDataBlock.Add(typeof(CadImportDataBlock));
					((CadImportDataBlock)this.rawDataBlockForCad).ImportType = ImportSource.ByCad;
				}
				return this.rawDataBlockForCad;
			}
		}

		public string Description
		{
			get
			{
				return AssemblyContext.GetResourceString("Global.Sxf.ImportDescription", false);
			}
		}

		public uint Rank
		{
			get
			{
				return 50u;
			}
		}

		public string ImportTypeDescriptionFoundDuringCanImport
		{
			get
			{
				return this.extension;
			}
		}

		public object Settings
		{
			get
			{
				return this.settings;
			}
			set
			{
				// A value of any type other than SxfImportSettings throws InvalidCastException
				// here; null is accepted and clears the settings.
				this.settings = (SxfImportSettings)value;
			}
		}

		public string ResultSummary
		{
			get
			{
				return "";
			}
		}

		public IMemberManagement DestinationContainer
		{
			get
			{
				return this.imemberManagement;
			}
			set
			{
				this.imemberManagement = value;
			}
		}

		/// <summary>
		/// Returns 1 for .sfc, 2 for .p21 and -1 otherwise, comparing case-insensitively, so
		/// "plan.SFC" gives 1. A path with no extension yields an empty extension and therefore -1.
		/// </summary>
		private static int SxfExtnNo(string path)
		{
			string extension = System.IO.Path.GetExtension(path);
			bool flag = String.Compare(extension, sfcExtension, StringComparison.CurrentCultureIgnoreCase) == 0;
			int result;
			if (flag)
			{
				result = 1;
			}
			else
			{
				flag = (String.Compare(extension, p21Extension, StringComparison.CurrentCultureIgnoreCase) == 0);
				if (flag)
				{
					result = 2;
				}
				else
				{
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Swaps or appends the extension, for example "plan.sfc" becomes "plan.saf" and "plan"
		/// becomes "plan.saf".
		/// </summary>
		private static string SxfExtnString(string path)
		{
			return System.IO.Path.ChangeExtension(path, safExtension);
		}

		/// <summary>
		/// Codes 1–9 form a 3×3 grid: row (n-1)/3 picks Lower, Center or Upper and column (n-1)%3
		/// picks Left, Center or Right, so 6 gives CenterRight. Any other code falls back to
		/// LowerLeft, the same as 1.
		/// </summary>
		private static TextStyle.TextJustification PccTextPositionToScTextJust(int txPos)
		{
			TextStyle.TextJustification result;
			switch (txPos)
			{
			case 1:
				result = TextStyle.TextJustification.LowerLeft;
				break;
			case 2:
				result = TextStyle.TextJustification.LowerCenter;
				break;
			case 3:
				result = TextStyle.TextJustification.LowerRight;
				break;
			case 4:
				result = TextStyle.TextJustification.CenterLeft;
				break;
			case 5:
				result = TextStyle.TextJustification.CenterCenter;
				break;
			case 6:
				result = TextStyle.TextJustification.CenterRight;
				break;
			case 7:
				result = TextStyle.TextJustification.UpperLeft;
				break;
			case 8:
				result = TextStyle.TextJustification.UpperCenter;
				break;
			case 9:
				result = TextStyle.TextJustification.UpperRight;
				break;
			default:
				result = TextStyle.TextJustification.LowerLeft;
				break;
			}
			return result;
		}

		/// <summary>
		/// Without isLeft the grid matches PccTextPositionToScTextJust. With isLeft the roles swap:
		/// the column picks the vertical part (Lower, Center, Upper) and the row picks the
		/// horizontal part from Right to Left. For example, 2 gives LowerCenter normally but
		/// CenterRight when isLeft. The defaults equal each table's entry for 1.
		/// </summary>
		private static AttachmentPoint PccTextPositionToDimAttachment(int txPos, bool isLeft)
		{
			AttachmentPoint result;
			if (isLeft)
			{
				switch (txPos)
				{
				case 1:
					result = AttachmentPoint.LowerRight;
					break;
				case 2:
					result = AttachmentPoint.CenterRight;
					break;
				case 3:
					result = AttachmentPoint.UpperRight;
					break;
				case 4:
					result = AttachmentPoint.LowerCenter;
					break;
				case 5:
					result = AttachmentPoint.CenterCenter;
					break;
				case 6:
					result = AttachmentPoint.UpperCenter;
					break;
				case 7:
					result = AttachmentPoint.LowerLeft;
					break;
				case 8:
					result = AttachmentPoint.CenterLeft;
					break;
				case 9:
					result = AttachmentPoint.UpperLeft;
					break;
				default:
					result = AttachmentPoint.LowerRight;
					break;
				}
			}
			else
			{
				switch (txPos)
				{
				case 1:
					result = AttachmentPoint.LowerLeft;
					break;
				case 2:
					result = AttachmentPoint.LowerCenter;
					break;
				case 3:
					result = AttachmentPoint.LowerRight;
					break;
				case 4:
					result = AttachmentPoint.CenterLeft;
					break;
				case 5:
					result = AttachmentPoint.CenterCenter;
					break;
				case 6:
					result = AttachmentPoint.CenterRight;
					break;
				case 7:
					result = AttachmentPoint.UpperLeft;
					break;
				case 8:
					result = AttachmentPoint.UpperCenter;
					break;
				case 9:
					result = AttachmentPoint.UpperRight;
					break;
				default:
					result = AttachmentPoint.LowerLeft;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// arrowExist 0 gives None whatever aType is. Otherwise codes 1–11 map one-to-one, and
		/// unknown codes give Oblique, the same as 9.
		/// </summary>
		private static DimensionStyle.ArrowType PccArrowTypeToSsArrowType(int aType, int arrowExist)
		{
			DimensionStyle.ArrowType result;
			if (arrowExist == 0)
			{
				result = DimensionStyle.ArrowType.None;
			}
			else
			{
				switch (aType)
				{
				case 1:
					result = DimensionStyle.ArrowType.Open;
					break;
				case 2:
					result = DimensionStyle.ArrowType.Dot;
					break;
				case 3:
					result = DimensionStyle.ArrowType.DotBlank;
					break;
				case 4:
					result = DimensionStyle.ArrowType.DotSmall;
					break;
				case 5:
					result = DimensionStyle.ArrowType.Small;
					break;
				case 6:
					result = DimensionStyle.ArrowType.ArchitecturalTick;
					break;
				case 7:
					result = DimensionStyle.ArrowType.ClosedFilled;
					break;
				case 8:
					result = DimensionStyle.ArrowType.ClosedBlank;
					break;
				case 9:
					result = DimensionStyle.ArrowType.Oblique;
					break;
				case 10:
					result = DimensionStyle.ArrowType.BoxFilled;
					break;
				case 11:
					result = DimensionStyle.ArrowType.OriginIndicator2;
					break;
				default:
					result = DimensionStyle.ArrowType.Oblique;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Types 1, 6, 9 and 11 are scaled by 0.4 and all others, unknown ones included, by 0.8.
		/// For example, size 5 with type 9 gives 2.0 and with type 7 gives 4.0.
		/// </summary>
		private static double PccArrowTypeToArrowSize(int aType, double arrowSize)
		{
			double result;
			if (aType == 1 || aType == 9 || aType == 6 || aType == 11)
			{
				result = arrowSize * 0.4;
			}
			else
			{
				result = arrowSize * 0.8;
			}
			return result;
		}

		private static bool HatchFillAngleIsAdvanced(string strHatchStyleName)
		{
			bool result;
			// The literal prefix is the same text as HatchStyle8. Because the name then starts
			// with that prefix, "_Advance_" can only be found past index 0, so the check amounts
			// to containing it, as in "sxf_hatch_style_8_symbol_Advance_1".
			if (strHatchStyleName.StartsWith("sxf_hatch_style_8_symbol") && strHatchStyleName.IndexOf("_Advance_") > 0)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private static bool IsSmallValue(double value)
		{
			return System.Math.Abs(value) < 0.2;
		}

		private static double RadianToAngle(double radian)
		{
			// Plain degree conversion: π/2 gives 90.
			return radian * 180.0 / 3.141592653589793;
		}

		/// <summary>
		/// Shifts by whole turns into [0, 360), so -30 gives 330 and 725 gives 5. The number of
		/// loop passes grows with the angle's magnitude, and NaN passes through unchanged because
		/// every comparison is false.
		/// </summary>
		private static double UnnormalizedAngleToNormalized(double angle)
		{
			double num = 360.0;
			while (angle < 0.0)
			{
				angle += num;
			}
			while (angle >= num)
			{
				angle -= num;
			}
			// Keeps the result non-negative even after the loops.
			if (angle < 0.0)
			{
				angle = 0.0;
			}
			return angle;
		}

		private static bool IsNormalized(double angle)
		{
			// True only when the normalized angle is within 0.01 of zero: 720.005 gives true, but
			// 359.995 gives false because it stays near 360.
			return System.Math.Abs(UnnormalizedAngleToNormalized(angle)) < 0.01;
		}

		private static bool IsZeroLine(double distance)
		{
			return System.Math.Abs(distance) < 1E-06;
		}

		/// <summary>
		/// Both inputs are built as a start point plus a direction vector and intersected as
		/// infinite lines at z = 0, so the reported point may lie outside either segment. The bool
		/// is the library's result, and the two line parameters are discarded.
		/// </summary>
		private static bool IsIntersect(double sx1, double sy1, double sx2, double sy2, double cx1, double cy1, double cx2, double cy2, out Point3D pcaIntersect)
		{
			Point3D point3D = new Point3D(sx1, sy1, 0.0);
			Vector3D v = new Vector3D(point3D, new Point3D(sx2, sy2, 0.0));
			Point3D source = new Point3D(cx1, cy1, 0.0);
			Vector3D v2 = new Vector3D(source, new Point3D(cx2, cy2, 0.0));
			double num;
			double num2;
			return Line2D.IntersectInfiniteLine(ref point3D, ref v, ref source, ref v2, out num, out num2, out pcaIntersect);
		}

		private static double Line2DLength(double sx, double sy, double ex, double ey)
		{
			Point3D point = new Point3D(sx, sy, 0.0);
			Point3D point2 = new Point3D(ex, ey, 0.0);
			return Line2D.Length(ref point, ref point2);
		}

		/// <summary>
		/// Takes the square root of the absolute value of Line2D.Offset2ToPoint with factor 1.0, so
		/// the returned offset is never negative.
		/// </summary>
		private static double PointToLineOffset2(double fx, double fy, double cx1, double cy1, double cx2, double cy2)
		{
			Point3D point3D = new Point3D(cx1, cy1, 0.0);
			Point3D point2 = new Point3D(cx2, cy2, 0.0);
			Point3D point3 = new Point3D(fx, fy, 0.0);
			return System.Math.Sqrt(System.Math.Abs(Line2D.Offset2ToPoint(ref point3D, ref point2, ref point3, 1.0)));
		}

		private static Point3D FootPosition(double fx, double fy, double cx1, double cy1, double cx2, double cy2)
		{
			Point3D point3D = new Point3D(cx1, cy1, 0.0);
			Point3D point = new Point3D(cx2, cy2, 0.0);
			Point3D point2 = new Point3D(fx, fy, 0.0);
			Point3D result;
			// Only the foot point is used; the bool return and the num out value are ignored.
			Line2D.IsThruPoint(ref point3D, ref point, ref point2, out double num, out result);
			return result;
		}

		/// <summary>
		/// Note that y comes before x in the parameter list. A pivot is chosen in an x-by-y box
		/// from scMirror using the same 3×3 grid as the text positions. The transform translates by
		/// minus the pivot, rotates about Z by angle, then translates by (rx, ry), and is applied
		/// to the box centre. For example, with scMirror 1 and angle 0 the result is (rx + x/2, ry
		/// + y/2).
		/// </summary>
		private static void MatrixRotatePoint(double rx, double ry, double y, double x, double angle, int scMirror, int fillOption, out Point3D scPoint)
		{
			Matrix matrix = new Matrix(new Vector3D(rx, ry, 0.0));
			Point3D point3D;
			// Subtracting 1 makes code 1 the first case; codes outside 1–9 use the origin, as code
			// 1 does.
			switch (scMirror - 1)
			{
			case 0:
				point3D = new Point3D(0.0, 0.0, 0.0);
				break;
			case 1:
				point3D = new Point3D(x / 2.0, 0.0, 0.0);
				break;
			case 2:
				point3D = new Point3D(x, 0.0, 0.0);
				break;
			case 3:
				point3D = new Point3D(0.0, y / 2.0, 0.0);
				break;
			case 4:
				point3D = new Point3D(x / 2.0, y / 2.0, 0.0);
				break;
			case 5:
				point3D = new Point3D(x, y / 2.0, 0.0);
				break;
			case 6:
				point3D = new Point3D(0.0, y, 0.0);
				break;
			case 7:
				point3D = new Point3D(x / 2.0, y, 0.0);
				break;
			case 8:
				point3D = new Point3D(x, y, 0.0);
				break;
			default:
				point3D = new Point3D(0.0, 0.0, 0.0);
				break;
			}
			Matrix u = new Matrix();
			u.UnitRotationZ(angle);
			Matrix m = Matrix.Multiply(Matrix.Multiply(new Matrix(new Vector3D(-point3D.X, -point3D.Y, 0.0)), u), matrix);
			scPoint = new Point3D(x / 2.0, y / 2.0, 0.0);
			Matrix.TransformPoint(m, ref scPoint);
		}
	}
}
