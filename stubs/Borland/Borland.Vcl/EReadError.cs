// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): raised when ReadBuffer gets fewer bytes than asked.
namespace Borland.Vcl
{
    public class EReadError : EStreamError
    {
        public EReadError(string message) : base(message) { }
    }
}
