using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Created for support template slope control in CorriderDesigner
    /// Template slope control should be associated with header slope
    /// component of corridor. But header component was hidden, it is not
    /// appropriate to delete hided component in template tree. So I create this
    /// control that will get several values and behavior of header slope component.
    /// As a supplement for template slope control.
    /// </summary>
    public interface ITemplateSlopeControl : ICustomControl
    {
        /// <summary>
        /// Slope is read only; DisplayUnit only decides how it is shown as a vertical angle.
        /// </summary>
        double Slope { get; }
        VerticalAngleType DisplayUnit { get; set; }
    }
}
