/*
 * Bit flags for color-lock targets: one bit per object kind and per contrast variant, plus masks
 * that are ORs of those bits.
 */
namespace HOOPS {
/// <summary>
/// The underlying type is uint because UNKNOWN uses bit 31, 0x80000000, which a positive int cannot
/// hold.
/// </summary>
public enum HIC_Color_Lock_Objects : uint {
  HIC_Color_Lock_Objects_NONE = 0x0,
  HIC_Color_Lock_Objects_UNKNOWN = 0x80000000,
  HIC_Color_Lock_Objects_FRONT = 0x00000001,
  HIC_Color_Lock_Objects_BACK = 0x00000002,
  HIC_Color_Lock_Objects_EDGE = 0x00000004,
  HIC_Color_Lock_Objects_LINE = 0x00000008,
  HIC_Color_Lock_Objects_VERTEX = 0x00000010,
  HIC_Color_Lock_Objects_MARKER = 0x00000020,
  HIC_Color_Lock_Objects_TEXT = 0x00000040,
  HIC_Color_Lock_Objects_CUT_FACE = 0x00000080,
  HIC_Color_Lock_Objects_CUT_EDGE = 0x00000100,
  HIC_Color_Lock_Objects_WINDOW = 0x00000200,
  HIC_Color_Lock_Objects_FRONT_CONTRAST = 0x00000400,
  HIC_Color_Lock_Objects_BACK_CONTRAST = 0x00000800,
  HIC_Color_Lock_Objects_EDGE_CONTRAST = 0x00001000,
  HIC_Color_Lock_Objects_LINE_CONTRAST = 0x00002000,
  HIC_Color_Lock_Objects_VERTEX_CONTRAST = 0x00004000,
  HIC_Color_Lock_Objects_MARKER_CONTRAST = 0x00008000,
  HIC_Color_Lock_Objects_TEXT_CONTRAST = 0x00010000,
  HIC_Color_Lock_Objects_CUT_FACE_CONTRAST = 0x00020000,
  HIC_Color_Lock_Objects_CUT_EDGE_CONTRAST = 0x00040000,
  HIC_Color_Lock_Objects_WINDOW_CONTRAST = 0x00080000,
  HIC_Color_Lock_Objects_LIGHTING = 0x00100000,
  HIC_Color_Lock_Objects_AMBIENT_UP = 0x00200000,
  HIC_Color_Lock_Objects_AMBIENT_DOWN = 0x00400000,
  HIC_Color_Lock_Objects_SIMPLE_REFLECTION = 0x00800000,
  /// <summary>
  /// Composite masks: AMBIENT is AMBIENT_UP|AMBIENT_DOWN, FACE is FRONT|BACK, POLYGON adds EDGE,
  /// GEOMETRY is FRONT through TEXT (bits 0 to 6), and CONTRASTS is all ten contrast bits, 0x400
  /// through 0x80000.
  /// </summary>
  HIC_Color_Lock_Objects_AMBIENT = 0x600000,
  HIC_Color_Lock_Objects_FACE = 0x3,
  HIC_Color_Lock_Objects_FACE_CONTRAST = 0xC00,
  HIC_Color_Lock_Objects_POLYGON = 0x7,
  HIC_Color_Lock_Objects_GEOMETRY = 0x7F,
  HIC_Color_Lock_Objects_CUT_GEOMETRY = 0x180,
  HIC_Color_Lock_Objects_CUT_GEOMETRY_CONTRAST = 0x60000,
  HIC_Color_Lock_Objects_CONTRASTS = 0xFFC00,
  /// <summary>
  /// EVERYTHING sets bits 0 to 22, FRONT through AMBIENT_DOWN, so SIMPLE_REFLECTION (bit 23) and
  /// UNKNOWN lie outside it.
  /// </summary>
  HIC_Color_Lock_Objects_EVERYTHING = 0x7FFFFF
}

}
