// Stand-in for Brimeto.Vce.Interfaces.Units.DisplayedAngleStyle of the host application's SDK: the styles an angle control can show
// its angle in, as the numbers AngularDesignerProperties.DisplayedAngularStyle holds.
namespace Brimeto.Vce.Interfaces.Units
{
    public static class DisplayedAngleStyle
    {
        /// <summary>Degrees, minutes and seconds: no range of the UI SDK's AngleStyle (those start at 1), so the angle is not narrowed.</summary>
        public const int DDMMSSSS = 0;
    }
}
