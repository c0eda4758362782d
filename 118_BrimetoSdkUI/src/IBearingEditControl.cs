/*
 * Describes a bearing edit control that shares mouse, text box, anchor point and snap input with
 * the other edit controls. It adds a direction value together with its reference, its display unit
 * and its azimuth type. Direction has only a getter here; values are passed in through the
 * SetDirection overloads.
 */
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Represents the bearing edit control.
    /// </summary>
    public interface IBearingEditControl : IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, ICustomControl, IUseVisualSnaps
    {
        AzimuthDesignerProperties FormatProperty { get; set; }

        AngularType DisplayUnit { get; set; }

        double Reference { get; set; }

        double Direction { get; }

        AzimuthType AzimuthType { get; set; }

        bool IsRelative { get; }

        bool IsAbsolute { get; }

        void SetDirection(double direction, IProject inputProject);

        /// <summary>
        /// The longer overloads add an InputMethod and an optional view, which defaults to null.
        /// </summary>
        void SetDirection(double direction, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view = null);

        void SetDirection(double p_direction, AzimuthType p_azimuthType, IProject p_inputProject);

        void SetDirection(double p_direction, AzimuthType p_azimuthType, InputMethod inputMethod, IProject p_inputProject, IViewSupportsCursor view = null);

        uint ProjectVariableSerialNumber { get; set; }
    }
}
