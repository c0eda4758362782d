/*
 * Nine sequential unit codes, 0 to 8; UNQUALIFIED is zero, the default.
 */
namespace HOOPS {
public enum HIC_Size_Units {
  HIC_GSU_UNQUALIFIED = 0,
  HIC_GSU_ORU = 1,
  HIC_GSU_SRU = 2,
  HIC_GSU_WRU = 3,
  HIC_GSU_PIXELS = 4,
  HIC_GSU_POINTS = 5,
  HIC_GSU_PERCENT = 6,
  HIC_GSU_SCALE = 7,
  HIC_GSU_WORLD = 8
}

}
