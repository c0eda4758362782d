/*
 * Defines a set of visibility bits for kinds of rendered items. Each kind has its own bit, and
 * named masks OR those bits together so one value can switch a whole group. Values are combined
 * with | and tested with &: a nonzero (v & mask) means at least one bit of the mask is set, and (v
 * & mask) == mask means all of them are. The using aliases above give these names to plain
 * integer, floating-point, char and string types.
 */
using System;
using DWORD = System.UInt32;
using DUINT32 = System.UInt32;

using HC = System.UInt32;
using HBaseComponentId = System.Int32;
using UA = System.UInt32;
using IntKey = System.Int32;
using LicenseType = System.Int32;
using ObjectIdType = System.UInt32;
using ID = System.Int32;

using KeyPointIndexType = System.UInt32;
using HSizeT = System.Int64;
using SearchIndexType = System.UInt32;
using CadOrMeshOrDataReferenceTags = System.UInt32;
using UTF8 = System.String;

using CallbackIndexType = System.Int32;
using WORD = System.UInt16;
using BYTE = System.Byte;
using MQ = System.Int32;

using MsgType = System.Int32;
using HMessageHandlingId = System.Int32;
using HBool = System.Int32;

using DReal = System.Double;
using DUINT16 = System.UInt16;
using DSysID = System.UInt32;
using DBoolean = System.Int32;
using DTime = System.Double;
using CompressFlags = System.UInt32;
using ESpacemouseJoystickEvent = System.UInt32;

using InitOptions = System.UInt32;
using PhysicalDeviceIDType = System.UInt32;
using ResultOptions = System.UInt32;
using DMemoryStatsSeverity = System.UInt16;

using FontIndexType = System.UInt16;
using ContourIndexType = System.UInt32;
using PolygonIndexType = System.UInt16;

using LightIndexType = System.UInt16;

using FontName = System.String;

using VertexIndexArrayType = System.UInt32;
using MeshFuncsOptions = System.UInt32;
using MeshQuadrilateralFace = System.UInt32;
using MsgCode = System.UInt32;

using MeshFuncsSizeType = System.UInt32;
using MeshIndexType = System.UInt32;
using NumberOfSegmentsType = System.UInt32;
using MQSizeType = System.Int32;

using FaceEdgeVisibilityOptions = System.UInt64;

using BSplineDegree = System.Int32;
using KnotVectorIndexType = System.UInt32;

using BSplineCoefficientIndexType = System.UInt32;

using DResult = System.UInt32;

using RGBAColor = System.UInt32;

using CodedString = System.String;

using PartitionCode = System.Int32;
using DConstraintDistanceIf = System.Int32;
using DCoincidenceIf = System.Int32;
using DParallelIf = System.Int32;
using DPerpendicularIf = System.Int32;
using DRadiusConstraintIf = System.Int32;
using DOffsetIf = System.Int32;
using DTangentIf = System.Int32;
using DEqualConstantLengthIf = System.Int32;
using DExtentsDimensionIf = System.Int32;
using DAngleConstraintIf = System.Int32;
using DDistanceIf = System.Int32;
using DHorizontalIf = System.Int32;
using DVerticalIf = System.Int32;
using DConcentricIf = System.Int32;
using DEqualRadiusIf = System.Int32;
using DSymmetryIf = System.Int32;

using AnchorAlignment1Byte = System.Byte;

using ToggleIndexType = System.UInt32;

using DCharacter = System.Char;

using VUE_SystemSignalType = System.Int32;
using VUE_MessageSignalType = System.Int32;
using DUINT8 = System.Byte;

using HPrettySpaceType = System.Int32;
using CursorType = System.Int32;

using VUE_GeometrySignalType = System.Int32;
using VUE_ActionSignalType = System.Int32;
using VUE_CameraSignalType = System.Int32;
using VUE_SelectionSignalType = System.Int32;
using VUE_EDrawingSignalType = System.Int32;
using VUE_AssemblySignalType = System.Int32;
using VUE_NotificationSignalType = System.Int32;
using VUE_WindowsSignalType = System.Int32;

using VUE_Uint32_t = System.UInt32;

using V4BooleanOption = System.Int32;

using VisibilityMask = System.UInt64;

using ExchangeTolerances = System.Double;

using LinearDimensionType = System.UInt32;

using V4DIRECTION = System.UInt32;

using VUE_ReleaseSignalType = System.Int32;

using HMessageBoxId = System.Int32;

using MetaVueAppPointerType = System.Int32;

using BridgePointer = System.Int32;

using VKeyMask = System.UInt32;

using VReadableUInt32 = System.UInt32;

using VViewKeyType = System.Int32;

using VNameScopeType = System.Int32;

using VPersistentUInt32 = System.UInt32;

using HUnsignedInt = System.UInt32;

using HViewIndexType = System.Int32;

using HUnsignedLong = System.UInt64;

using EType = System.Int32;

using HUtility_Exception = System.String;

using HFileName = System.String;

using VAppPointer = System.Int32;

using HViewPointer = System.Int32;

using HUTF8 = System.String;

using HLanguageCursor = System.Int32;

using HOpenGLView_DataPointer = System.Int32;

using HMessageBoxSeverity = System.Int32;
/// <summary>
/// Backed by int, so every value, composites included, must fit in 32 signed bits. The single bits
/// jump from 0x400 to 0x10000, leaving 0x800 through 0x8000 unassigned.
/// </summary>
public enum HIC_Visibility : int {
	HIC_Visibility_FACES				= 0x000001,
	HIC_Visibility_EDGES				= 0x000002,
	HIC_Visibility_LINES				= 0x000004,
	HIC_Visibility_MARKERS				= 0x000008,
	HIC_Visibility_VERTICES				= 0x000010,
	HIC_Visibility_IMAGES				= 0x000020,
	HIC_Visibility_TEXT					= 0x000040,
	HIC_Visibility_STRING_CURSORS		= 0x000080,
	/// <summary>
	/// WINDOWS (0x100) has its own bit but sits in none of the composite masks below, not even
	/// GEOMETRY.
	/// </summary>
	HIC_Visibility_WINDOWS				= 0x000100,
	HIC_Visibility_CUTTING_PLANES		= 0x000200,
	HIC_Visibility_TEXT_LEADERS			= 0x000400,
	/// <summary>
	/// Bits 0x010000 through 0x200000 each mark one edge subtype. The edge composites below OR
	/// these with the generic EDGES bit.
	/// </summary>
	HIC_Visibility_SILHOUETTE_EDGES		= 0x010000,
	HIC_Visibility_PERIMETER_EDGES		= 0x020000,
	HIC_Visibility_ADJACENT_EDGES		= 0x040000,
	HIC_Visibility_MESH_QUAD_EDGES		= 0x080000,
	HIC_Visibility_HARD_EDGES			= 0x100000,
	HIC_Visibility_NONCULLED_EDGES		= 0x200000,
	/// <summary>
	/// The three light bits, 0x400000 to 0x1000000, are grouped by LIGHTS below.
	/// </summary>
	HIC_Visibility_LIGHTS_FOR_FACES		= 0x400000,
	HIC_Visibility_LIGHTS_FOR_EDGES		= 0x800000,
	HIC_Visibility_LIGHTS_FOR_MARKERS	= 0x1000000,
	HIC_Visibility_ISOLINES				= 0x2000000,
	HIC_Visibility_SHADOW_RECEIVING		= 0x4000000,
	HIC_Visibility_SHADOW_CASTING		= 0x8000000,
	HIC_Visibility_SHADOW_EMITTING		= 0x10000000,
	/// <summary>
	/// Evaluates to 0x4000000 | 0x8000000 | 0x10000000 = 0x1C000000, so a nonzero (v &amp;
	/// ANY_SHADOW) means the item receives, casts or emits shadows.
	/// </summary>
	HIC_Visibility_ANY_SHADOW			= HIC_Visibility_SHADOW_RECEIVING | HIC_Visibility_SHADOW_CASTING | HIC_Visibility_SHADOW_EMITTING,
	HIC_Visibility_CUT_FACES			= 0x20000000,
	/// <summary>
	/// CUT_EDGES is bit 30, the highest one used; bit 31 stays free, so every value here is
	/// positive as an int.
	/// </summary>
	HIC_Visibility_CUT_EDGES			= 0x40000000,
	/// <summary>
	/// Evaluates to 0x60000000, covering both cut faces and cut edges.
	/// </summary>
	HIC_Visibility_CUT_GEOMETRY			= HIC_Visibility_CUT_EDGES | HIC_Visibility_CUT_FACES,
	/// <summary>
	/// Has the same value as EDGES (0x2), so the enum holds two names for one number; Enum.ToString
	/// on 2 may return either name.
	/// </summary>
	HIC_Visibility_GENERIC_EDGES		= HIC_Visibility_EDGES,
	/// <summary>
	/// Evaluates to 0x2 | 0x40000 | 0x20000 = 0x060002.
	/// </summary>
	HIC_Visibility_POLYGON_EDGES		= HIC_Visibility_EDGES | HIC_Visibility_ADJACENT_EDGES | HIC_Visibility_PERIMETER_EDGES,
	/// <summary>
	/// The polygon set plus NONCULLED_EDGES: 0x060002 | 0x200000 = 0x260002.
	/// </summary>
	HIC_Visibility_GRID_EDGES			= HIC_Visibility_EDGES | HIC_Visibility_ADJACENT_EDGES | HIC_Visibility_PERIMETER_EDGES | HIC_Visibility_NONCULLED_EDGES,
	/// <summary>
	/// Evaluates to 0x370002; every edge subtype except MESH_QUAD_EDGES.
	/// </summary>
	HIC_Visibility_SHELL_EDGES			= HIC_Visibility_EDGES | HIC_Visibility_ADJACENT_EDGES | HIC_Visibility_HARD_EDGES | HIC_Visibility_PERIMETER_EDGES | HIC_Visibility_SILHOUETTE_EDGES | HIC_Visibility_NONCULLED_EDGES,
	/// <summary>
	/// Evaluates to 0x3F0002, the generic bit plus all six edge subtype bits.
	/// </summary>
	HIC_Visibility_MESH_EDGES			= HIC_Visibility_EDGES | HIC_Visibility_MESH_QUAD_EDGES | HIC_Visibility_PERIMETER_EDGES | HIC_Visibility_SILHOUETTE_EDGES | HIC_Visibility_ADJACENT_EDGES | HIC_Visibility_HARD_EDGES | HIC_Visibility_NONCULLED_EDGES,
	/// <summary>
	/// Evaluates to 0x290002: generic, mesh-quad, silhouette and non-culled edges only.
	/// </summary>
	HIC_Visibility_SPHERE_EDGES			= HIC_Visibility_EDGES | HIC_Visibility_MESH_QUAD_EDGES | HIC_Visibility_SILHOUETTE_EDGES | HIC_Visibility_NONCULLED_EDGES,
    /// <summary>
    /// Each composite it ORs is a subset of MESH_EDGES, so this also evaluates to 0x3F0002 and
    /// shares that value with MESH_EDGES.
    /// </summary>
    HIC_Visibility_ANY_EDGE				= HIC_Visibility_GENERIC_EDGES | HIC_Visibility_POLYGON_EDGES | HIC_Visibility_GRID_EDGES | HIC_Visibility_SHELL_EDGES | HIC_Visibility_MESH_EDGES | HIC_Visibility_SPHERE_EDGES,
    /// <summary>
    /// Evaluates to 0x400000 | 0x800000 | 0x1000000 = 0x1C00000.
    /// </summary>
    HIC_Visibility_LIGHTS				= HIC_Visibility_LIGHTS_FOR_FACES | HIC_Visibility_LIGHTS_FOR_EDGES | HIC_Visibility_LIGHTS_FOR_MARKERS,
    /// <summary>
    /// The single bits from FACES to TEXT_LEADERS, without WINDOWS, give 0x6FF. Adding ANY_EDGE
    /// (0x3F0002) and LIGHTS (0x1C00000) yields 0x1FF06FF. Isolines, shadow and cut bits are left
    /// out.
    /// </summary>
    HIC_Visibility_GEOMETRY				= HIC_Visibility_FACES | HIC_Visibility_EDGES | HIC_Visibility_LINES | HIC_Visibility_MARKERS | HIC_Visibility_VERTICES | HIC_Visibility_IMAGES | HIC_Visibility_TEXT | HIC_Visibility_STRING_CURSORS | HIC_Visibility_CUTTING_PLANES | HIC_Visibility_TEXT_LEADERS | HIC_Visibility_ANY_EDGE | HIC_Visibility_LIGHTS,
};
