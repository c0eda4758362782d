// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Printers): the global printer object.
namespace Borland.Vcl.Units
{
    public sealed class Printers
    {
        private static readonly TPrinter printer = new TPrinter();

        public static TPrinter Printer() { return printer; }
    }
}
