/*
 * Texture layout codes numbered implicitly from 0 (Rectilinear) through 4 (Unknown).
 */
namespace HOOPS;
/// <summary>tk_texture_layout</summary>
public enum TKO_Texture_Layouts {
    TKO_Texture_Layout_Rectilinear,
    TKO_Texture_Layout_Spherical,
    TKO_Texture_Layout_Hemispherical,
    TKO_Texture_Layout_Cubic_Faces,
    TKO_Texture_Layout_Unknown
}
