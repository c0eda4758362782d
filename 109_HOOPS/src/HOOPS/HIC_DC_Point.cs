/*
 * Three single-precision coordinates, passed as arrays to the polyline callbacks.
 */
namespace HOOPS {
public struct HIC_DC_Point {
  public float x;
  public float y;
  public float z;
}

}
