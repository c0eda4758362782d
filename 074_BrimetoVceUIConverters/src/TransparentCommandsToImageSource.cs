/*
 * Turns a keyword group bound in the UI into a 32-pixel WPF image of its transparent-command icon.
 * On each call the image service is fetched from the server's service provider, and the icon is
 * looked up by a key built from the group name. The raster is then converted through a GDI+ Bitmap
 * into a BitmapSource. A value that is not a group, a missing service or a missing image returns
 * the input unchanged.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Brimeto.Sdk;
using Brimeto.Sdk.Foundation;
using Brimeto.Sdk.Graphics;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.IOC;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Systems;

namespace Brimeto.Vce.UI.Converters
{
    public class TransparentCommandsToImageSource : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
           
            var keywordGroup = value as IKeywordGroup;
            if (keywordGroup != null)
            {
                // Resolved on every call, not cached. The cast throws if Server.TheServer does not
                // implement IManageLifetimeScope, and the "as" gives null if the registered
                // service is of another type.
                IImageService imageService =
                    ((IManageLifetimeScope)(Server.TheServer)).ServiceProvider.GetService(typeof(IImageService)) as
                    IImageService;

                // The key joins fixed segments and the group name with dots, so groups with the
                // same GroupName get the same icon.
                var ImageKey = "TransparentCommand" + "." + keywordGroup.GroupName + "." + "32" + "." + ".png";

                IRasterBitmap image = imageService == null ? null : imageService.GetImage(ImageKey, 32);
                if (image == null)
                    return value;
                using (Bitmap bitmap = image.ToBitmap(false))
                {
                    // CreateBitmapSourceFromHBitmap copies the pixels, so the returned source
                    // stays usable after the using block disposes the Bitmap. Int32Rect.Empty
                    // takes the whole bitmap.
                    var source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                        bitmap.GetHbitmap(),
                        IntPtr.Zero,
                        Int32Rect.Empty,
                        BitmapSizeOptions.FromEmptyOptions());
                    return source;
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings can use this converter.
            throw new NotImplementedException();
        }

        

        #endregion
    }
}
