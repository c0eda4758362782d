// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the TPersistent methods a class implements for the VCL to call.
namespace Borland.Vcl
{
    public interface TPersistent_ext
    {
        void AssignTo(System.MarshalByRefObject Dest);
        void DefineProperties(TFiler Filer);
        System.MarshalByRefObject GetOwner();
    }
}
