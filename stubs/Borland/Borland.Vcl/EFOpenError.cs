// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): raised when a TFileStream cannot open its file.
namespace Borland.Vcl
{
    public class EFOpenError : EStreamError
    {
        public EFOpenError(string message) : base(message) { }
    }
}
