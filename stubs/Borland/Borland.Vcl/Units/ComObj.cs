// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.ComObj): the ComObj unit; its error class (EOleSysError) is in Borland.Vcl.
namespace Borland.Vcl.Units
{
    public sealed class ComObj
    {
    }
}
