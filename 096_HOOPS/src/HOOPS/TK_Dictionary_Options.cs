/*
 * One dictionary option flag, with value 1.
 */
namespace HOOPS;
/// <summary>TK_Metafile</summary>
public enum TK_Dictionary_Options {
    TK_Dictionary_Bounding_Volumes = 1
}
