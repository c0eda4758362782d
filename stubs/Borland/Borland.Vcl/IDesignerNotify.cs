// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the form designer's notification interface; there is no designer at run time.
namespace Borland.Vcl
{
    public interface IDesignerNotify
    {
        void Modified();
        void Notification(System.ComponentModel.Component AnObject, TOperation Operation);
    }
}
