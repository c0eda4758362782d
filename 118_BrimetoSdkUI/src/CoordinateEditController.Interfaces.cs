using Brimeto.Sdk.Interfaces;

namespace Brimeto.Sdk.UI
{
    public partial class CoordinateEditController : ICustomControl, ICoordinateEditControl, IAllowCoordinateMouseInput, IValueChangedBySnapFeedbackEventHandler, IAllowTextBoxInput, ICoordinateEditControlInternal
    {
    }
}
