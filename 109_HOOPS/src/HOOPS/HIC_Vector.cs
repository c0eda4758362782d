/*
 * Three single-precision components, laid out like HIC_Point.
 */
namespace HOOPS {
public struct HIC_Vector {
  public float x;
  public float y;
  public float z;
}

}
