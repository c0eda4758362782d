/*
 * Texture tiling codes numbered implicitly from 0 (None) through 4 (Drop).
 */
namespace HOOPS;
/// <summary>tk_texture_tiling</summary>
public enum TKO_Texture_Tilings {
    TKO_Texture_Tiling_None,
    TKO_Texture_Tiling_Clamp,
    TKO_Texture_Tiling_Repeat,
    TKO_Texture_Tiling_Mirror,
    TKO_Texture_Tiling_Drop
}
