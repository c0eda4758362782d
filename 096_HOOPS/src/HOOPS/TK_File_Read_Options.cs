/*
 * File read option bit flags 1 through 16, each a single power of two.
 */
namespace HOOPS;
/// <summary>TK_File</summary>
public enum TK_File_Read_Options {
    TK_Flag_Unhandled_Opcodes = 1,
    TK_Ignore_Version = 2,
    TK_Skip_External_References = 4,
    TK_Ignore_Bounding_LODs = 8,
    TK_Disable_Deferal = 16
}
