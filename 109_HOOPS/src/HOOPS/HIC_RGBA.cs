/*
 * Four float color channels: HIC_RGB's three plus alpha.
 */
namespace HOOPS {
public struct HIC_RGBA {
  public float red;
  public float green;
  public float blue;
  public float alpha;
}

}
