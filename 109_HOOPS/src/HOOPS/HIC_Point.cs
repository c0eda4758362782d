/*
 * Three single-precision coordinates, laid out like HIC_DC_Point and HIC_Vector.
 */
namespace HOOPS {
public struct HIC_Point {
  public float x;
  public float y;
  public float z;
}

}
