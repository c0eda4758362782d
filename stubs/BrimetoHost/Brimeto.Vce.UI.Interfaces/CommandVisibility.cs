// Stand-in for Brimeto.Vce.UI.Interfaces.CommandVisibility of the host application's SDK: the values a command's Hidden gives.
namespace Brimeto.Vce.UI.Interfaces
{
    public static class CommandVisibility
    {
        public const bool Visible = false;

        public const bool Invisible = true;
    }
}
