// Stand-in for Brimeto.Vce.UI.Controls.ThemeManager of the host application's UI (the host version 083's explorer nodes
// name, where other parts have Brimeto.Sdk.UserInterfaces.ThemeManager): the themed images of an assembly's embedded
// resources; where the assembly holds no such image (the host's image files are not here) a blank 16×16 image.
using System.Reflection;

namespace Brimeto.Vce.UI.Controls
{
    public static class ThemeManager
    {
        public static Brimeto.Sdk.UserInterfaces.IRasterBitmap GetRasterBitmap(Assembly assembly, string resourceName)
            => GetRasterBitmap(assembly, resourceName, false);

        public static Brimeto.Sdk.UserInterfaces.IRasterBitmap GetRasterBitmap(Assembly assembly, string resourceName, bool darkTheme)
            => Brimeto.Sdk.UserInterfaces.ThemeManager.GetRasterBitmap(assembly, resourceName, darkTheme)
               ?? new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
    }
}
