/*
 * Three float color channels, red, green and blue, without alpha.
 */
namespace HOOPS {
public struct HIC_RGB {
  public float red;
  public float green;
  public float blue;
}

}
