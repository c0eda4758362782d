// Stand-in for the host's command pane frame (Brimeto.Vce.UI.UIManager): the frame of the command panels, with the help topic it links to.
namespace Brimeto.Vce.UI.UIManager
{
    public class CommandPaneFrame
    {
        /// <summary>The help topic the frame's help button opens.</summary>
        public string HelpTopic { get; private set; }

        public void SetHelpTopic(string helpTopic) => HelpTopic = helpTopic;

        /// <summary>The image list for the panel's scale: the stand-in's host draws at the designed size, so the list as it is.</summary>
        public static System.Windows.Forms.ImageList GetImageListAdjustedForDPI(System.Windows.Forms.ImageList imageList, float fontHeight) => imageList;
    }
}
