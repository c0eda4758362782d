// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Consts): the VCL resource strings the callers load.
namespace Borland.Vcl.Units
{
    public sealed class Consts
    {
        public static readonly string SDefaultFilter = "All files (*.*)|*.*";
    }
}
