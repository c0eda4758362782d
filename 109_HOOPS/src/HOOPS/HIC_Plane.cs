/*
 * Single-precision counterpart of HIC_DPlane, coefficients a, b, c, d.
 */
namespace HOOPS {
public struct HIC_Plane {
  public float a;
  public float b;
  public float c;
  public float d;
}

}
