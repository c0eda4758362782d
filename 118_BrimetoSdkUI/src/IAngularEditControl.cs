using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Errors;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Represents the angular edit control.
    /// </summary>
    public interface IAngularEditControl : IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, ICustomControl, IUseVisualSnaps
    {
        /// <summary>
        /// Gets/sets the minimal allowed angle, in radians.
        /// </summary>
        double MinAngle { get; set; }

        /// <summary>
        /// Gets/sets the maximum allowed angle, in radians.
        /// </summary>
        double MaxAngle { get; set; }

        /// <summary>
        /// Gets/sets the angle styles.
        /// </summary>
        AngularDesignerProperties FormatProperty { get; set; }

        /// <summary>
        /// Gets/sets the current display unit.
        /// </summary>
        AngularType DisplayUnit { get; set; }

        /// <summary>
        /// Gets or sets the reference direction used to define the zero angle. 
        /// The default value is the positive x axis 
        /// </summary>
        new Vector3D ZeroDirection { get; set; }

        /// <summary>
        /// Gets/sets the survey polarity.
        /// </summary>
        bool InvertSurveyPolarity { get; set; }

        /// <summary>
        /// Point where arc segment will start.
        /// </summary>
        Point3D ArcSegmentStart { get; set; }

        /// <summary>
        /// Resets the zero direction to the default value.
        /// </summary>
        void ResetZeroDirection();

        /// <summary>
        /// Sets the value of this control.
        /// </summary>
        /// <param name="p_angle">The angle in radians to be set.</param>
        /// <param name="p_inputProject">Project associated to value set</param>
        void SetAngle(double p_angle, IProject p_inputProject);
        /// <summary>
        /// Same as the simpler overload, but also records how the value was entered. view is the
        /// view the input came from and may be null.
        /// </summary>
        void SetAngle(double p_angle, InputMethod inputMethod, IProject p_inputProject, IViewSupportsCursor view = null);

        /// <summary>
        /// Clears the current input.
        /// </summary>
        void Clear();

        /// <summary>
        /// Gets the current angle in radians.
        /// The angle is relative to the zeroDirection.
        /// </summary>
        double Angle { get; }

        /// <summary>
        /// Gets the current deflection in radians.
        /// The angle is relative to the zeroDirection.
        /// </summary>
        double Deflection { get; }

        /// <summary>
        /// Gets or sets the serial number of the project variable associated to this control.
        /// </summary>
        uint ProjectVariableSerialNumber { get; set; }
    }
}
