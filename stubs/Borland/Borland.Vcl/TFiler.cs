// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the base of the form-file reader and writer; there are no form files here, so it carries no data.
namespace Borland.Vcl
{
    public abstract class TFiler
    {
    }
}
