/*
 * Channel mapping codes numbered implicitly from 0 (Red) through 7 (None), so reordering members
 * changes their values.
 */
namespace HOOPS;
/// <summary>TK_Texture_Definition</summary>
public enum TKO_Texture_Channel_Mappings {
    TKO_Texture_Channel_Mapping_Red,
    TKO_Texture_Channel_Mapping_Green,
    TKO_Texture_Channel_Mapping_Blue,
    TKO_Texture_Channel_Mapping_Alpha,
    TKO_Texture_Channel_Mapping_Zero,
    TKO_Texture_Channel_Mapping_One,
    TKO_Texture_Channel_Mapping_Luminance,
    TKO_Texture_Channel_Mapping_None
}
