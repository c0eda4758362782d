// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the form-file reader passed to ReadState.
namespace Borland.Vcl
{
    public class TReader : TFiler
    {
    }
}
