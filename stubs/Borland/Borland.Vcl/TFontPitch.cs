// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Graphics unit): font pitch.
namespace Borland.Vcl
{
    public enum TFontPitch : byte { fpDefault, fpVariable, fpFixed }
}
