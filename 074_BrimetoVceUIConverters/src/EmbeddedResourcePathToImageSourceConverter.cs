/*
 * Loads an image embedded in the entry assembly under the bound resource name and turns it into a
 * WPF bitmap source at the image's own width and height; converting back is not supported.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Brimeto.Vce.UI.Converters
{
    public class EmbeddedResourcePathToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ImageSource returnValue;
            // The bitmap is disposed at the end of the block, after its GDI handle has become the
            // returned source.
            using (var icon = new Bitmap(Assembly.GetEntryAssembly().GetManifestResourceStream(value.ToString())))
            {
                returnValue = Imaging.CreateBitmapSourceFromHBitmap(icon.GetHbitmap(), IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromWidthAndHeight(icon.Width, icon.Height));
            }
            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
