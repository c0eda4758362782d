/*
 * Type codes for geometry kinds; they are plain numbers, not flags, so they are compared for
 * equality and never combined.
 */
namespace HOOPS {
public enum HIC_Geometry_Type {
  /// <summary>
  /// CUTTING_PLANE through SEGMENT run without gaps from 0x27 to 0x44 (39 to 68); MISSING_GEOMETRY
  /// then jumps to 0x5f (95).
  /// </summary>
  HIC_Geometry_Type_CUTTING_PLANE = 0x27,
  HIC_Geometry_Type_LIGHT = 0x28,
  HIC_Geometry_Type_SHELL = 0x29,
  HIC_Geometry_Type_MESH = 0x2a,
  HIC_Geometry_Type_GRID = 0x2b,
  HIC_Geometry_Type_NURBS_SURFACE = 0x2c,
  HIC_Geometry_Type_CYLINDER = 0x2d,
  HIC_Geometry_Type_POLYCYLINDER = 0x2e,
  HIC_Geometry_Type_SPHERE = 0x2f,
  HIC_Geometry_Type_POLYGON = 0x30,
  HIC_Geometry_Type_CIRCLE = 0x31,
  HIC_Geometry_Type_CIRCULAR_CHORD = 0x32,
  HIC_Geometry_Type_CIRCULAR_WEDGE = 0x33,
  HIC_Geometry_Type_ELLIPSE = 0x34,
  HIC_Geometry_Type_LINE = 0x35,
  HIC_Geometry_Type_MULTILINE = 0x36,
  HIC_Geometry_Type_POLYLINE = 0x37,
  HIC_Geometry_Type_NURBS_CURVE = 0x38,
  HIC_Geometry_Type_CIRCULAR_ARC = 0x39,
  HIC_Geometry_Type_ELLIPTICAL_ARC = 0x3a,
  HIC_Geometry_Type_INFINITE_LINE = 0x3b,
  HIC_Geometry_Type_IMAGE = 0x3c,
  HIC_Geometry_Type_MARKER = 0x3d,
  HIC_Geometry_Type_MULTIMARKER = 0x3e,
  HIC_Geometry_Type_TEXT = 0x3f,
  HIC_Geometry_Type_STRING_CURSOR = 0x40,
  HIC_Geometry_Type_TEXT_LEADER = 0x41,
  HIC_Geometry_Type_GEOMETRY_REFERENCE = 0x42,
  HIC_Geometry_Type_INCLUDE = 0x43,
  HIC_Geometry_Type_SEGMENT = 0x44,
  HIC_Geometry_Type_MISSING_GEOMETRY = 0x5f,
  /// <summary>
  /// BAD_TYPE is -1, below every other code, which the signed default int underlying type permits.
  /// </summary>
  HIC_Geometry_Type_BAD_TYPE = -1
}

}
