/*
 * Angle formats chosen by ConvertToAngle and DisplayAngle, each with an explicit numeric value. In
 * DisplayAngle, every _HIGH or xp member shows one more decimal place than its base member.
 */
namespace Brimeto.Solvarix.StringExtension.Type
{
	public enum displayangleunittype
    {
        NONE = 0,
        DMS = 3,
        DECIMALDEGREE = 4,
        GONS = 5,
        MILS = 6,
        RADIANS = 7,
        LONGITUDE = 8,
        LATITUDE = 9,
        PRETTYLAT = 11,
        PRETTYLON = 12,
        LONGITUDExp = 13,
        LATITUDExp = 14,
        PRETTYDMS = 15,
        SPACEDDMS = 16,
        DECIMALDEGREE_HIGH = 17,
        GONS_HIGH = 18,
        DMS_HIGH = 19,
        MILS_HIGH = 20,
        LONGITUDEdeg = 21,
        LATITUDEdeg = 22
    };
}
