/*
 * Turns images into Base64 text. A GDI+ bitmap is saved in the format the caller picks, while a
 * WPF bitmap source is always PNG-encoded. Each is written to a memory stream whose bytes are then
 * Base64-encoded. Both methods return null for null input or when encoding throws.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace HelpUI.Helper
{
    /// <summary>
    /// Class containing a Method for Image Conversion
    /// </summary>
    public static  class ImageConverter
    {
        public static string BitmapToBase64(System.Drawing.Bitmap bitmap, System.Drawing.Imaging.ImageFormat format)
        {
            if (bitmap == null)
            {
                return null;
            }
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // The format decides the encoded bytes, so the same bitmap gives different
                    // text for PNG and JPEG.
                    bitmap.Save(ms, format);
                    return Convert.ToBase64String(ms.ToArray());
                }

            }
            catch
            {
                return null; 
            }
        }
        public static string BitmapSourceToBase64(BitmapSource bitmapSource)
        {
            if(bitmapSource == null)
            {
                return null;
            }
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    PngBitmapEncoder encoder = new PngBitmapEncoder();
                    // The encoder writes only the frames it holds, so the source is wrapped as its
                    // one frame, giving a single-image PNG.
                    encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
                    encoder.Save(ms);

                    return Convert.ToBase64String(ms.ToArray());
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
