// Stand-in for Infragistics.Win.AppearanceBase of the Infragistics WinForms controls: the base of the appearances. The
// stand-in's Appearance does not derive from it: a cast gives a view on the same appearance, and the view converts back.
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class AppearanceBase
    {
        private readonly Appearance appearance;

        private AppearanceBase(Appearance appearance) { this.appearance = appearance; }

        public Cursor Cursor { get => appearance.Cursor; set => appearance.Cursor = value; }

        public FontData FontData => appearance.FontData;

        public static explicit operator AppearanceBase(Appearance appearance) => appearance == null ? null : new AppearanceBase(appearance);

        public static implicit operator Appearance(AppearanceBase appearance) => appearance?.appearance;
    }
}
