// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Registry): the Registry unit; TRegistry is in Borland.Vcl.
namespace Borland.Vcl.Units
{
    public sealed class Registry
    {
    }
}
