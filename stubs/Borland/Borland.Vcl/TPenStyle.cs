// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Graphics unit): pen line styles.
namespace Borland.Vcl
{
    public enum TPenStyle : byte { psSolid, psDash, psDot, psDashDot, psDashDotDot, psClear, psInsideFrame }
}
