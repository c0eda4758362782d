using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Joins the picker, control and mouse input interfaces, and adds no members.
    /// </summary>
    public interface ITextStylePickerControl : INamedSnapInPickerControl, ICustomControl, IAllowMouseInput, IMouseInputProperties, ISupportMouseInput
    {
    }
}
