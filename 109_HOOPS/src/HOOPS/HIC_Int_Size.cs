/*
 * An integer width and height pair.
 */
namespace HOOPS {
public struct HIC_Int_Size {
  public int width;
  public int height;
}

}
