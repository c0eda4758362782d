// Stand-in for the CAD library's Teigha.DatabaseServices.DxfCode: the DXF group codes used.
namespace Teigha.DatabaseServices
{
    public enum DxfCode
    {
        Invalid = -9999,
        Start = 0,
        Text = 1,
        XRefPath = 1,
        ShapeName = 2,
        BlockName = 2,
        AttributeTag = 2,
        SymbolTableName = 2,
        Handle = 5,
        LinetypeName = 6,
        TextStyleName = 7,
        LayerName = 8,
        XCoordinate = 10,
        YCoordinate = 20,
        ZCoordinate = 30,
        Real = 40,
        Int16 = 70,
        Int32 = 90,
        Color = 62,
        ExtendedDataAsciiString = 1000,
        ExtendedDataRegAppName = 1001,
        ExtendedDataControlString = 1002,
        ExtendedDataLayerName = 1003,
        ExtendedDataBinaryChunk = 1004,
        ExtendedDataHandle = 1005,
        ExtendedDataXCoordinate = 1010,
        ExtendedDataWorldXCoordinate = 1011,
        ExtendedDataWorldXDisp = 1012,
        ExtendedDataWorldXDir = 1013,
        ExtendedDataReal = 1040,
        ExtendedDataDist = 1041,
        ExtendedDataScale = 1042,
        ExtendedDataInteger16 = 1070,
        ExtendedDataInteger32 = 1071
    }
}
