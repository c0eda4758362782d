/*
 * Combinable bit flags with NONE as zero; bit 0x0008 is unassigned.
 */
namespace HOOPS {
public enum HIC_KInfo_Flags {
  HIC_KInfo_Flags_NONE = 0x0,
  HIC_KInfo_Flags_OMITTED = 0x0001,
  HIC_KInfo_Flags_INVISIBLE = 0x0002,
  HIC_KInfo_Flags_MISSING = 0x0004,
  HIC_KInfo_Flags_VERTICAL_OFFSET = 0x0010,
  HIC_KInfo_Flags_HORIZONTAL_OFFSET = 0x0020,
  HIC_KInfo_Flags_COLOR = 0x0040
}

}
