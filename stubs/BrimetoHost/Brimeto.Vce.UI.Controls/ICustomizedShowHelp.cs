// Stand-in for Brimeto.Vce.UI.Controls.ICustomizedShowHelp of the host application's SDK: a window that shows its help through its own help shower.
namespace Brimeto.Vce.UI.Controls
{
    public interface ICustomizedShowHelp
    {
        /// <summary>The shower the host asks to show this window's help.</summary>
        IShowHelp CustomHelpShower { get; }
    }
}
