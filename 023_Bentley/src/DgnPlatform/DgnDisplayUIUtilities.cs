using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Globalization;

namespace Bentley.DgnPlatform
{
    /// <remarks>
    /// Do not directly construct instances of this type.
    /// </remarks>
    internal static class DgnDisplayUIUtilities {
        /// <summary>
        /// The native icon is requested at iconSize by iconSize, and the same square is used as the
        /// source rectangle, so the whole icon is copied into the bitmap.
        /// </summary>
        public static unsafe ImageSource CreateImageSourceForDgnViewIcon (sbyte* iconName, uint iconSize) {
            System.Windows.Int32Rect nativeInterop = new System.Windows.Int32Rect (0, 0, (int)iconSize, (int)iconSize);
            IntPtr pUnmanagedIcon = new IntPtr (NativeMethods.GetDgnViewIcon (iconName, (int) iconSize, (int) iconSize));
            // The returned BitmapSource is built from the icon handle; the handle itself is never
            // destroyed here.
            return System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon (pUnmanagedIcon, nativeInterop, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions ());
        }

        /// <param name="lhs">
        /// The string whose width will be measured
        /// </param>
        /// <param name="rhs">
        /// An instance of TextBlock from which properties will be taken to create the UI text to using for measuring the input
        /// </param>
        public static double MeasureStringWidth (string lhs, TextBlock rhs)
        {
            // Width is measured left to right in the current culture, using the font, size and
            // brush of the given TextBlock, so it matches what that block would render on one
            // line.
            CultureInfo cultureInfo     = CultureInfo.CurrentCulture;
            FlowDirection flowDirection = FlowDirection.LeftToRight;

            Typeface typeFace = new Typeface (rhs.FontFamily,
                                              rhs.FontStyle,
                                              rhs.FontWeight,
                                              rhs.FontStretch);

            FormattedText formattedText = new FormattedText (lhs,
                                                             cultureInfo,
                                                             flowDirection,
                                                             typeFace,
                                                             rhs.FontSize,
                                                             rhs.Foreground);

            // This is the width of the whole string as one run, without wrapping or trimming.
            return formattedText.Width;
        }

        /// <param name="lhs">
        /// The string whose width will be measured
        /// </param>
        /// <param name="rhs">
        /// An instance of Control from which properties will be taken to create the UI text to using for measuring the input
        /// </param>
        public static double MeasureStringWidth (string lhs, Control rhs)
        {
            // Same measurement as the TextBlock overload, but the font properties are taken from a
            // Control.
            CultureInfo cultureInfo = CultureInfo.CurrentCulture;
            FlowDirection flowDirection = FlowDirection.LeftToRight;

            Typeface typeFace = new Typeface (rhs.FontFamily,
                                              rhs.FontStyle,
                                              rhs.FontWeight,
                                              rhs.FontStretch);

            FormattedText formattedText = new FormattedText (lhs,
                                                             cultureInfo,
                                                             flowDirection,
                                                             typeFace,
                                                             rhs.FontSize,
                                                             rhs.Foreground);

            return formattedText.Width;
        }

        /// <summary>
        /// Both helpers hand the text to the native message sink, and differ only in the priority
        /// passed.
        /// </summary>
        public static void OutputMessage (string summary, string details)
        {
            NativeMethods.ShowMessage (summary, details, OutputMessagePriority.Information);
        }

        public static void OutputWarning (string summary, string details)
        {
            NativeMethods.ShowMessage (summary, details, OutputMessagePriority.Warning);
        }
    }
}
