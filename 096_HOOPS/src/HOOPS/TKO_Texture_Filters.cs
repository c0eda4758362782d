/*
 * Texture filter codes numbered implicitly from 0 (None) to 7 (Anisotropic) by declaration order.
 */
namespace HOOPS;
/// <summary>tk_texture_filter_type</summary>
public enum TKO_Texture_Filters {
    TKO_Texture_Filter_None,
    TKO_Texture_Filter_Bilinear,
    TKO_Texture_Filter_Trilinear,
    TKO_Texture_Filter_MipMap,
    TKO_Texture_Filter_Summed_Areas,
    TKO_Texture_Filter_Gaussian,
    TKO_Texture_Filter_Stochastic,
    TKO_Texture_Filter_Anisotropic
}
