// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the form-file writer passed to WriteState.
namespace Borland.Vcl
{
    public class TWriter : TFiler
    {
    }
}
