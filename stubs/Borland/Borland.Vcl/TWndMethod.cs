// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): a window procedure method.
namespace Borland.Vcl
{
    public delegate void TWndMethod(ref TMessage Message);
}
