// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): a cursor number (0 default, -11 hourglass, ...).
namespace Borland.Vcl
{
    public enum TCursor : short
    {
        crDefault = 0, crNone = -1, crArrow = -2, crCross = -3, crIBeam = -4, crSizeAll = -22, crSizeNESW = -6,
        crSizeNS = -7, crSizeNWSE = -8, crSizeWE = -9, crUpArrow = -10, crHourGlass = -11, crDrag = -12,
        crNoDrop = -13, crHSplit = -14, crVSplit = -15, crMultiDrag = -16, crSQLWait = -17, crNo = -18,
        crAppStart = -19, crHelp = -20, crHandPoint = -21
    }
}
