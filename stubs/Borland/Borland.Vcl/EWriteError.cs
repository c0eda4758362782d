// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): raised when WriteBuffer cannot write all bytes.
namespace Borland.Vcl
{
    public class EWriteError : EStreamError
    {
        public EWriteError(string message) : base(message) { }
    }
}
