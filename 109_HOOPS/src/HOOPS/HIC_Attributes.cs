/*
 * Names attributes as single-bit flags, each member owning one distinct bit from 0x1 up to
 * 0x40000000, so any set of them combines with bitwise OR and is tested with AND.
 */
namespace HOOPS {
/// <summary>
/// Bit 31 is left unused, so every combination stays a non-negative int; there is no Flags
/// attribute, so ToString on a combination prints the number rather than the names.
/// </summary>
public enum HIC_Attributes {
  HIC_Attribute_STYLE = 0x1,
  HIC_Attribute_RENDERING_OPTIONS = 0x2,
  HIC_Attribute_COLOR_MAP = 0x4,
  HIC_Attribute_SELECTABILITY = 0x8,
  HIC_Attribute_VISIBILITY = 0x10,
  HIC_Attribute_COLOR = 0x20,
  HIC_Attribute_WINDOW_FRAME = 0x40,
  HIC_Attribute_WINDOW_PATTERN = 0x80,
  HIC_Attribute_WINDOW = 0x100,
  HIC_Attribute_CAMERA = 0x200,
  HIC_Attribute_HEURISTICS = 0x400,
  HIC_Attribute_MODELLING_MATRIX = 0x800,
  HIC_Attribute_CALLBACK = 0x1000,
  HIC_Attribute_CLIP_REGION = 0x2000,
  HIC_Attribute_DRIVER = 0x4000,
  HIC_Attribute_DRIVER_OPTIONS = 0x8000,
  HIC_Attribute_EDGE_PATTERN = 0x10000,
  HIC_Attribute_EDGE_WEIGHT = 0x20000,
  HIC_Attribute_FACE_PATTERN = 0x40000,
  HIC_Attribute_HANDEDNESS = 0x80000,
  HIC_Attribute_LINE_PATTERN = 0x100000,
  HIC_Attribute_LINE_WEIGHT = 0x200000,
  HIC_Attribute_MARKER_SIZE = 0x400000,
  HIC_Attribute_MARKER_SYMBOL = 0x800000,
  HIC_Attribute_TEXT_ALIGNMENT = 0x1000000,
  HIC_Attribute_TEXT_FONT = 0x2000000,
  HIC_Attribute_TEXT_PATH = 0x4000000,
  HIC_Attribute_TEXT_SPACING = 0x8000000,
  HIC_Attribute_USER_OPTIONS = 0x10000000,
  HIC_Attribute_USER_VALUE = 0x20000000,
  HIC_Attribute_TEXTURE_MATRIX = 0x40000000
}

}
