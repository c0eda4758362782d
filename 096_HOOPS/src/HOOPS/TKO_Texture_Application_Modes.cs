/*
 * Two texture application bits, 1 and 2, which can be ORed.
 */
namespace HOOPS;
/// <summary>tk_texture_application_mode</summary>
public enum TKO_Texture_Application_Modes {
    TKO_Texture_Modulate_Set = 1,
    TKO_Texture_Decal_Set = 2
}
