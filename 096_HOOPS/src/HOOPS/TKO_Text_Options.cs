/*
 * Text option bit flags 1, 2, 4 and 8, combinable with bitwise OR.
 */
namespace HOOPS;
/// <summary>TK_Text</summary>
public enum TKO_Text_Options {
    TKO_Text_Option_Region = 1,
    TKO_Text_Option_Character_Attributes = 2,
    TKO_Text_Option_String_Cursors = 4,
    TKO_Text_Option_Text_Leaders = 8
}
