// Stand-in for Brimeto.Sdk.Interfaces.UI.IViewGestures of the host application's SDK: the gestures a view hands on to its dispatcher.
namespace Brimeto.Sdk.Interfaces.UI
{
    /// <summary>The gesture source of a view.</summary>
    public interface IViewGestures
    {
    }
}
