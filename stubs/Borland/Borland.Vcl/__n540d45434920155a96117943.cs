// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the same TComponent methods under the name the compiled units use.
using System.ComponentModel;

namespace Borland.Vcl
{
    public interface __n540d45434920155a96117943
    {
        void SetName(string NewName);
        void GetChildren(TGetChildProc Proc, Component Root);
        Component GetChildOwner();
        Component GetChildParent();
        void Loaded();
        void Notification(Component AComponent, TOperation Operation);
        void PaletteCreated();
        void ReadState(TReader Reader);
        void SetChildOrder(Component Child, int Order);
        void Updated();
        void Updating();
        void ValidateRename(Component AComponent, string CurName, string NewName);
        void ValidateContainer(Component AComponent);
        void ValidateInsert(Component AComponent);
        void WriteState(TWriter Writer);
    }
}
