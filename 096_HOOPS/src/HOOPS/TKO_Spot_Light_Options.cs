/*
 * Spot light option bits: the outer values 1 and 2 fall under mask 3, and the inner values 4 and 8
 * fall under mask 12.
 */
namespace HOOPS;
/// <summary>TK_Spot</summary>
public enum TKO_Spot_Light_Options {
    TKO_Spot_Outer_Degrees = 1,
    TKO_Spot_Outer_Field = 2,
    TKO_Spot_Inner_Degrees = 4,
    TKO_Spot_Inner_Field = 8,
    /// <summary>
    /// 12 is 4 | 8, equal to TKO_Spot_Inner_Mask.
    /// </summary>
    TKO_Spot_Inner_Percent = 12,
    TKO_Spot_Outer_Mask = 3,
    TKO_Spot_Inner_Mask = 12,
    TKO_Spot_Camera_Relative = 16,
    TKO_Spot_Concentration = 32
}
