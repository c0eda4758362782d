/*
 * Text region bit flags; TKO_Text_Region_Fitting 96 is HFit 32 | VFit 64.
 */
namespace HOOPS;
/// <summary>TK_Text::region_options</summary>
public enum TKO_Text_Region_Options {
    TKO_Text_Region_Window = 1,
    TKO_Text_Region_Relative = 2,
    TKO_Text_Region_Adjusted = 4,
    TKO_Text_Region_Center = 8,
    TKO_Text_Region_Top = 16,
    TKO_Text_Region_HFit = 32,
    TKO_Text_Region_VFit = 64,
    TKO_Text_Region_Fitting = 96,
    TKO_Text_Region_Extended = 128
}
