// Stand-in for the Delphi for .NET runtime (Borland.Vcl): a Pascal ShortString, its length in byte 0 and the characters after it.
namespace Borland.Vcl
{
    public struct ShortString
    {
        public byte[] Data;

        public override string ToString() { return Borland.Delphi.Units.System.ShortStringToString(Data); }
    }
}
