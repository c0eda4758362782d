namespace HOOPS;
/// <summary>TK_Rendering_Parameters</summary>
public enum TKO_Texture_Option_Bits : uint {
    /// <summary>use bounding info to apply texture</summary>
    TKO_Texture_Param_Source = 0x1U,
    /// <summary>what to do off the sides of the texture</summary>
    TKO_Texture_Tiling = 0x2U,
    /// <summary>how to interpolate texels</summary>
    TKO_Texture_Interpolation = 0x4U,
    /// <summary>avoid or allow LOD of texture image</summary>
    TKO_Texture_Decimation = 0x8U,
    /// <summary>mapping for image's red channel</summary>
    TKO_Texture_Red_Mapping = 0x10U,
    /// <summary>mapping for image's green channel</summary>
    TKO_Texture_Green_Mapping = 0x20U,
    /// <summary>mapping for image's blue channel</summary>
    TKO_Texture_Blue_Mapping = 0x40U,
    /// <summary>mapping for image's alpha channel</summary>
    TKO_Texture_Alpha_Mapping = 0x80U,
    /// <summary>use screen position to generate texture coords</summary>
    TKO_Texture_Param_Function = 0x100U,
    /// <summary>planar,cylindrical,spherical coordinate image</summary>
    TKO_Texture_Layout = 0x200U,
    /// <summary>2D transform to apply before tiling</summary>
    TKO_Texture_Transform = 0x400U,
    /// <summary>post transform texel value shifting</summary>
    TKO_Texture_Value_Scale = 0x800U,
    /// <summary>enable caching of textures on graphics hardware</summary>
    TKO_Texture_Caching = 0x1000U,
    /// <summary>
    /// Down-sample and No_DownSample are a pair of bits, so leaving both clear means unspecified.
    /// </summary>
    TKO_Texture_DownSample = 0x2000U,
    TKO_Texture_No_DownSample = 0x4000U,
    TKO_Texture_Extended = 0x8000U,
    /// <summary>
    /// The upper 16 bits hold the extension and are read by shifting right 16.
    /// </summary>
    TKO_Texture_Extended_Mask = 0xFFFF0000U,
    TKO_Texture_Extended_Shift = 0x10U,
    /// <summary>
    /// Decal is 0x10000, the lowest extended bit, which makes (value &gt;&gt; 16) &amp; 1 its flag.
    /// </summary>
    TKO_Texture_Decal = 0x10000U,
    TKO_Texture_Modulate = 0x20000U,
    /// <summary>Manual offsets for parameter adjustments.</summary>
    TKO_Texture_Param_Offset = 0x40000U,
    /// <summary>Force transform.</summary>
    TKO_Texture_Transform_Override = 0x80000U,
    /// <summary>Shader texturing.</summary>
    TKO_Texture_Shader = 0x100000U,
    /// <summary>Texture is coming from a multitexturing shader, no tiling available.</summary>
    TKO_Texture_Shader_Multitexture = 0x200000U,
    /// <summary>The -1 to 1 screen space uv source.</summary>
    TKO_Texture_Camera = 0x400000U,
    /// <summary>Texture is coming from a shader which provides source dimensions.</summary>
    TKO_Texture_Source_Dimensions = 0x800000U,
    /// <summary>Texture is coming from a shader which provides textures to the geometry shader.</summary>
    TKO_Texture_Geometry_Shader = 0x1000000U
}
