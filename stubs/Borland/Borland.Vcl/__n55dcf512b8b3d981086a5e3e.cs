// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the same TPersistent methods under the name the compiled units use.
namespace Borland.Vcl
{
    public interface __n55dcf512b8b3d981086a5e3e
    {
        void AssignTo(System.MarshalByRefObject Dest);
        void DefineProperties(TFiler Filer);
        System.MarshalByRefObject GetOwner();
    }
}
