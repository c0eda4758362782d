// Stand-in for Brimeto.Vce.UI.Interfaces.ICommand of the host application's SDK: a plain version with only the members the parts call.
namespace Brimeto.Vce.UI.Interfaces
{
    /// <summary>A host command, as its panels and views hold it.</summary>
    public interface ICommand
    {
        string Key { get; }
        string Caption { get; }
        string HelpTopic { get; }
        string CleanCaption();
        Infragistics.Win.UltraWinToolbars.ToolBase[] InternalTools { get; set; }
        Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall { get; }
        /// <summary>Whether the command runs alone (others close when it starts).</summary>
        bool IsExclusive { get; set; }
        string CommandName { get; }
    }
}
