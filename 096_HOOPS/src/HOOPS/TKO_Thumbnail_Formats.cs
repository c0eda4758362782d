/*
 * Thumbnail format codes: RGB is 0, RGBA is 1, and Invalid is pinned at 255.
 */
namespace HOOPS;
/// <summary>TKO_compression_algorithm</summary>
public enum TKO_Thumbnail_Formats {
    TKO_Thumbnail_RGB,
    TKO_Thumbnail_RGBA,
    TKO_Thumbnail_Invalid = 255
}
