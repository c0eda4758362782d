/*
 * Bit flags for material channels, plus masks built from them.
 */
namespace HOOPS {
public enum HIC_Material_Components {
  HIC_Color_Channel_NONE = 0x0000,
  HIC_Color_Channel_DIFFUSE = 0x00001,
  HIC_Color_Channel_SPECULAR = 0x00002,
  HIC_Color_Channel_MIRROR = 0x00004,
  HIC_Color_Channel_TRANSMISSION = 0x00008,
  HIC_Color_Channel_EMISSION = 0x00010,
  HIC_Color_Channel_GLOSS = 0x00020,
  HIC_Color_Channel_INDEX = 0x00040,
  HIC_Color_Channel_DIFFUSE_TEXTURE = 0x00100,
  HIC_Color_Channel_SPECULAR_TEXTURE = 0x00200,
  HIC_Color_Channel_MIRROR_TEXTURE = 0x00400,
  HIC_Color_Channel_TRANSMISSION_TEXTURE = 0x00800,
  HIC_Color_Channel_EMISSION_TEXTURE = 0x01000,
  HIC_Color_Channel_BUMP_TEXTURE = 0x02000,
  HIC_Color_Channel_ENVIRONMENT_TEXTURE = 0x04000,
  HIC_Color_Channel_HAS_TEXTURES = 0x8000,
  /// <summary>
  /// ANY_TEXTURE 0x7F00 is the seven bits DIFFUSE_TEXTURE to ENVIRONMENT_TEXTURE, ANY_COLOR 0x1F is
  /// DIFFUSE to EMISSION without GLOSS or INDEX, and LOCKABLE 0x7F1F is their union; HAS_TEXTURES
  /// 0x8000 belongs to none of them.
  /// </summary>
  HIC_Color_Channel_ANY_TEXTURE = 0x7F00,
  HIC_Color_Channel_ANY_COLOR = 0x001F,
  HIC_Color_Channel_LOCKABLE = 0x7F1F
}

}
