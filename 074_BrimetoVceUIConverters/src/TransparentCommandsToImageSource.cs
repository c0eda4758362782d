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
           
            var value1 = value as IKeywordGroup;
            if (value1 != null)
            {
                IImageService ser =
                    ((IManageLifetimeScope)(Server.TheServer)).ServiceProvider.GetService(typeof(IImageService)) as
                    IImageService;

                var ImageKey = "TransparentCommand" + "." + value1.GroupName + "." + "32" + "." + ".png";

                IRasterBitmap image = ser == null ? null : ser.GetImage(ImageKey, 32);
                if (image == null)
                    return value;
                using (Bitmap bitmap = image.ToBitmap(false))
                {
                    var source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                        bitmap.GetHbitmap(),
                        IntPtr.Zero,
                        Int32Rect.Empty,
                        BitmapSizeOptions.FromEmptyOptions());
                    return (object)source;
                }
            }
            return (object)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        

        #endregion
    }
}
