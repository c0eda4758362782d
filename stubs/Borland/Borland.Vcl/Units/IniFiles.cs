// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.IniFiles): the IniFiles unit; TIniFile is in Borland.Vcl.
namespace Borland.Vcl.Units
{
    public sealed class IniFiles
    {
    }
}
