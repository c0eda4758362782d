/*
 * File write option bit flags, each a single power of two except the composite TK_Full_Resolution.
 */
namespace HOOPS;
/// <summary>TK_File</summary>
public enum TK_File_Write_Options {
    TK_Suppress_LOD = 2,
    TK_Full_Resolution_Vertices = 4,
    TK_Full_Resolution_Normals = 8,
    TK_First_LOD_Is_Bounding_Box = 16,
    TK_Force_Tags = 32,
    TK_Disable_Priority_Heuristic = 64,
    TK_Disable_Global_Compression = 256,
    TK_Disable_Instancing = 512,
    TK_Generate_Dictionary = 1024,
    TK_Connectivity_Compression = 2048,
    TK_Disable_Tristrips = 4096,
    TK_Disable_Compound_Primitives = 8192,
    TK_Global_Quantization = 16384,
    TK_Full_Resolution_Parameters = 32768,
    TK_Full_Resolution_Colors = 65536,
    TK_Full_Resolution_Index_Colors = 131072,
    TK_Communicator_Mode = 262144,
    TK_Disable_Custom_Shader = 524288,
    /// <summary>
    /// 229388 = 4 + 8 + 32768 + 65536 + 131072, the OR of the full-resolution bits for vertices,
    /// normals, parameters, colors and index colors.
    /// </summary>
    TK_Full_Resolution = 229388
}
