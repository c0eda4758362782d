/*
 * Parameter function codes, implicitly 0 (None), 1 (Sphere), 2 (Cylinder) and 3 (Box).
 */
namespace HOOPS;
/// <summary>tk_texture_param_function</summary>
public enum TKO_Texture_Param_Functions {
    TKO_Texture_Param_Function_None,
    TKO_Texture_Param_Function_Sphere,
    TKO_Texture_Param_Function_Cylinder,
    TKO_Texture_Param_Function_Box
}
