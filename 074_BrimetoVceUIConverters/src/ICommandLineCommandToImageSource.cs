/*
 * Turns a command-line command into its 16-pixel icon as a WPF bitmap source, fetching the image
 * from the image service registered with the server's service provider. Anything that is not a
 * command, or a command whose image is not found, passes through unchanged.
 */
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Brimeto.Vce.UI.Converters
{
    public class ICommandLineCommandToImageSource : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is ICommandLineCommand cmd))
            {
                return value;
            }
            // If no image service is registered, the null-conditional call leaves the resource
            // null and the command itself is returned.
            var imageService = ((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IImageService)) as IImageService;
            var resource = imageService?.GetImage(cmd.ImageName, 16, null);
            if (resource == null)
            {
                return value;
            }
            using var icon = resource.ToBitmap(false);
            return Imaging.CreateBitmapSourceFromHBitmap(icon.GetHbitmap(), IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
