// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Contnrs): the Contnrs unit; its classes (TObjectList) are in Borland.Vcl.
namespace Borland.Vcl.Units
{
    public sealed class Contnrs
    {
    }
}
