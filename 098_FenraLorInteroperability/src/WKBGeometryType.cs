namespace FenraLor.Interoperability
{
    /// <summary>
    /// Well-known binary type codes; Z adds 1000, M adds 2000, Z and M add 3000.
    /// </summary>
    public enum WKBGeometryType : uint
    {
        wkbPoint = 1,
        wkbLineString = 2,
        wkbPolygon = 3,
        wkbMultiPoint = 4,
        wkbMultiLineString = 5,
        wkbMultiPolygon = 6,
        wkbPointZ = 1001,
        wkbLineStringZ = 1002,
        wkbPolygonZ = 1003,
        wkbMultiPointZ = 1004,
        wkbMultiLineStringZ = 1005,
        wkbMultiPolygonZ = 1006,
        wkbMultiLineStringM = 2005,
        wkbMultiPolygonM = 2006,
        wkbMultiLineStringZM = 3005,
        wkbMultiPolygonZM = 3006
    }
}
