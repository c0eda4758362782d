// Stand-in for Brimeto.Sdk.UserInterfaces.ButtonPressed of the host application's SDK: the button a person pressed to close a dialog.
namespace Brimeto.Sdk.UserInterfaces
{
    public enum ButtonPressed
    {
        OK,
        Cancel,
        Yes,
        No
    }
}
