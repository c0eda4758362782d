namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Picks a layer of the project.
    /// </summary>
    public interface ILayerPickerControl : INamedSnapInPickerControl, ICustomControl, IAllowMouseInput, IMouseInputProperties, ISupportMouseInput
    {
    }
}
