/*
 * Four sequential codes, 0 to 3; HIC_Texture_RGBA, being zero, is the default value.
 */
namespace HOOPS {
public enum HIC_Background_Texture_Type {
  HIC_Texture_RGBA = 0x0000,
  HIC_Texture_BGRA = 0x0001,
  HIC_Texture_Image_External = 0x0002,
  HIC_Texture_Luma_Chroma = 0x0003
}

}
