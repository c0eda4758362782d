// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SysUtils unit): the kind of byte in a multi-byte string.
namespace Borland.Vcl
{
    public enum TMbcsByteType : byte { mbSingleByte, mbLeadByte, mbTrailByte }
}
