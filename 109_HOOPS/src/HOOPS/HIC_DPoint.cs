/*
 * Double-precision counterpart of HIC_Point, with x, y, z coordinates.
 */
namespace HOOPS {
public struct HIC_DPoint {
  public double x;
  public double y;
  public double z;
}

}
