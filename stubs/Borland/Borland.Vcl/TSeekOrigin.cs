// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): where a stream seek counts from.
namespace Borland.Vcl
{
    public enum TSeekOrigin : ushort { soBeginning = 0, soCurrent = 1, soEnd = 2 }
}
