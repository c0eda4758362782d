// Stand-in for Infragistics.Win.AppearanceBase of the Infragistics WinForms controls: an appearance as the controls take it
// (here the appearance it is made from, handed on to the control).
namespace Infragistics.Win
{
    public class AppearanceBase
    {
        private readonly Appearance appearance;

        private AppearanceBase(Appearance appearance)
        {
            this.appearance = appearance;
        }

        public static explicit operator AppearanceBase(Appearance appearance) => new AppearanceBase(appearance);

        public static implicit operator Appearance(AppearanceBase appearance) => appearance?.appearance;
    }
}
