/*
 * Logging option bit flags 1, 2 and 4, combinable by OR.
 */
namespace HOOPS;
/// <summary>TK_Debug</summary>
public enum TK_Debug_Logging_Options {
    TK_Logging_Sequence = 1,
    TK_Logging_Tagging = 2,
    TK_Logging_Segment_Names = 4
}
