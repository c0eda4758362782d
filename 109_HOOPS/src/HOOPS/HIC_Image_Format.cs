/*
 * Sequential image format codes from 0 to 0x11, not flags; NONE is zero, so an unset field or
 * default(HIC_Image_Format) reads as NONE.
 */
namespace HOOPS {
public enum HIC_Image_Format {
  HIC_Image_Format_NONE = 0x0,
  HIC_Image_Format_MAPPED_8 = 0x1,
  HIC_Image_Format_MAPPED_16 = 0x2,
  HIC_Image_Format_RGB24 = 0x3,
  HIC_Image_Format_ARGB32 = 0x4,
  HIC_Image_Format_RGBA32 = 0x5,
  HIC_Image_Format_DEPTH_FLOAT32 = 0x6,
  HIC_Image_Format_RGBAS32 = 0x7,
  HIC_Image_Format_DEPTH16 = 0x8,
  HIC_Image_Format_STENCIL = 0x9,
  HIC_Image_Format_DEPTH32 = 0xa,
  HIC_Image_Format_DXT1 = 0xb,
  HIC_Image_Format_DXT3 = 0xc,
  HIC_Image_Format_DXT5 = 0xd,
  HIC_Image_Format_PNG = 0xe,
  HIC_Image_Format_JPEG = 0xf,
  HIC_Image_Format_TARGA = 0x10,
  HIC_Image_Format_LUMINANCE8 = 0x11
}

}
