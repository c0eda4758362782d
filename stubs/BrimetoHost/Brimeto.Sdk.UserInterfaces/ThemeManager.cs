// Stand-in for Brimeto.Sdk.UserInterfaces.ThemeManager of the host application's SDK: the themed images the UI shows, read
// from an assembly's embedded resources (null where the assembly holds no such image).
using System.Linq;
using System.Reflection;

namespace Brimeto.Sdk.UserInterfaces
{
    public static class ThemeManager
    {
        public static IRasterBitmap GetRasterBitmap(Assembly assembly, string resourceName, bool darkTheme)
        {
            var name = assembly.GetManifestResourceNames().FirstOrDefault(n => n == resourceName || n.EndsWith("." + resourceName));
            if (name == null)
            {
                return null;
            }

            using (var stream = assembly.GetManifestResourceStream(name))
            {
                return new RasterBitmap(new System.Drawing.Bitmap(stream));
            }
        }

        /// <summary>Gives a spreadsheet grid the theme's colours (the stand-in has one theme: white rows).</summary>
        public static void ApplyThemeSpreadSheet(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            grid.DisplayLayout.Appearance = new Infragistics.Win.Appearance { BackColor = System.Drawing.Color.White };
        }

        /// <summary>The image of that resource name in the assembly (null where it holds none).</summary>
        public static System.Drawing.Image GetImage(Assembly assembly, string resourceName, bool darkTheme)
        {
            var name = assembly.GetManifestResourceNames().FirstOrDefault(n => n == resourceName || n.EndsWith("." + resourceName));
            if (name == null)
            {
                return null;
            }

            using (var stream = assembly.GetManifestResourceStream(name))
            {
                return new System.Drawing.Bitmap(stream);
            }
        }
    
        /// <summary>The theme's named colours.</summary>
        public enum ThemeColors
        {
            CaptionBackgroundTop,
            CaptionForegroundTop,
            OfficePropertyGridTopCategoryBackgroundColor,
            OfficePropertyGridSubCategoryBackgroundColor,
        }

        /// <summary>The colour of that name in the stand-in's one theme (the system's caption and control colours).</summary>
        public static System.Drawing.Color GetThemeColor(ThemeColors color)
        {
            switch (color)
            {
                case ThemeColors.CaptionBackgroundTop: return System.Drawing.SystemColors.ActiveCaption;
                case ThemeColors.CaptionForegroundTop: return System.Drawing.SystemColors.ActiveCaptionText;
                case ThemeColors.OfficePropertyGridTopCategoryBackgroundColor: return System.Drawing.SystemColors.ControlDark;
                default: return System.Drawing.SystemColors.Control;
            }
        }
}
}
