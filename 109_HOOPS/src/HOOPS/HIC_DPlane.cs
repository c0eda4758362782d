/*
 * Four plane coefficients a, b, c, d in double precision.
 */
namespace HOOPS {
public struct HIC_DPlane {
  public double a;
  public double b;
  public double c;
  public double d;
}

}
