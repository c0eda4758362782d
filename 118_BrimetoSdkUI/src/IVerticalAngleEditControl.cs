using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Vertical Angle Edit control interface.
    /// </summary>
    public interface IVerticalAngleEditControl : IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, ICustomControl, IUseVisualSnaps, IShowHideMyIcon
    {
        /// <summary>
        /// Property of Vertical Angle Designer.
        /// </summary>
        VerticalAngleDesignerProperties FormatProperty { get; set; }

        /// <summary>
        /// Display unit. Is ENUM of VerticalAngleType; e.g.DMS, Grade, Radian etc.
        /// </summary>
        VerticalAngleType DisplayUnit { get; set; }

        /// <summary>
        /// DesignProfile very angle by angle(vertical angle), e.g. when the reference is horizontal, the design slope or angle is the angle within the designed profile.
        /// </summary>
        double Reference { get; set; }

        /// <summary>
        /// Gets deflection angle.
        /// </summary>
        double Deflection { get; }

        /// <summary>
        /// Gets angle.
        /// </summary>
        double Angle { get; }

        /// <summary>
        /// Clear function.
        /// </summary>
        void Clear();

        /// <summary>
        /// Sets vertical angle with input produce and angle value.
        /// </summary>
        /// <param name="angle">vertical angle value.</param>
        /// <param name="inputProject">input project.</param>
        void SetAngle(double angle, IProject inputProject);

        /// <summary>
        /// Sets vertical angle value. Used by base control when it changes value.
        /// </summary>
        /// <param name="angle">vertical angle value.</param>
        /// <param name="inputMethod">How to set the value, e.g. Snap, Mouse, KeyBoard.</param>
        /// <param name="inputProject">input project.</param>
        /// <param name="view">mouse input view.</param>
        void SetAngle(double angle, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view = null);
    }
}
