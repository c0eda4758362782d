// Stand-in for Brimeto.Sdk.UI.ICommandToolPopupGallery of the host application's SDK: a command tool that opens a gallery of tools.
namespace Brimeto.Sdk.UI
{
    /// <summary>A command tool that opens a popup gallery.</summary>
    public interface ICommandToolPopupGallery
    {
    }
}
