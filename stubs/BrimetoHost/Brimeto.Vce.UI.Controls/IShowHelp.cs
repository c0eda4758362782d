// Stand-in for Brimeto.Vce.UI.Controls.IShowHelp of the host application's SDK: a help provider the host asks to show a topic.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public interface IShowHelp
    {
        /// <summary>Whether the provider can show help here (its help file is found).</summary>
        bool CanShowHelp { get; }

        /// <summary>Shows the help at the keyword.</summary>
        void ShowHelp(string nameSpace, HelpNavigator nav, string keyword);
    }
}
