// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SysUtils unit): the FloatToStrF formats.
namespace Borland.Vcl
{
    public enum TFloatFormat : byte { ffGeneral, ffExponent, ffFixed, ffNumber, ffCurrency }
}
