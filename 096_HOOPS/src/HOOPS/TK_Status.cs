/*
 * Sequential status codes from 0 to 0xa, not bits: 0x3 equals 0x1 | 0x2, so compare by equality.
 */
namespace HOOPS;
/// <summary>TK_Types.h</summary>
public enum TK_Status {
    TK_Normal = 0,
    TK_Error = 0x1,
    TK_Pause = 0x2,
    TK_Single = 0x3,
    TK_Pending = 0x4,
    TK_Revisit = 0x5,
    TK_Complete = 0x6,
    TK_Version = 0x7,
    TK_NotFound = 0x8,
    TK_Abort = 0x9,
    TK_LibraryNotFound = 0xa
}
