/*
 * Texture parameter source codes numbered implicitly from 0 (U) through 15
 * (Physical_Reflection_Vector), with each value set by its position.
 */
namespace HOOPS;
/// <summary>TK_Rendering_Parameters</summary>
public enum TKO_Texture_Param_Sources {
    TKO_Texture_Param_Source_U,
    TKO_Texture_Param_Source_UV,
    TKO_Texture_Param_Source_UVW,
    TKO_Texture_Param_Source_Object,
    TKO_Texture_Param_Source_World,
    TKO_Texture_Param_Source_Surface_Normal,
    TKO_Texture_Param_Source_Reflection_Vector,
    TKO_Texture_Param_Source_Natural_UV,
    /// <summary>use fixed screen coordinates</summary>
    TKO_Texture_Param_Source_Local_Pixels,
    TKO_Texture_Param_Source_Outer_Pixels,
    TKO_Texture_Param_Source_Local_Window,
    TKO_Texture_Param_Source_Outer_Window,
    TKO_Texture_Param_Source_Transmission_Vector,
    /// <summary>use frame data to generate sphere mapping (equiv to useu)</summary>
    TKO_Texture_Param_Source_Sphere_Map,
    /// <summary>
    /// Implicitly 14, following TKO_Texture_Param_Source_Sphere_Map at 13; inserting a member
    /// earlier shifts both.
    /// </summary>
    TKO_Texture_Param_Source_Cylinder_Map,
    TKO_Texture_Param_Source_Physical_Reflection_Vector
}
