/*
 * Static helpers for loading, resizing and writing WPF bitmaps. ReadBitmapFrame decodes the first
 * frame of an image stream. FastResize scales a frame through a TransformedBitmap. SaveToDisk
 * encodes a frame as PNG to a file, and ToByteArray encodes it to bytes. ResizeImage chains these
 * to write a thumbnail and report the source size. Failures come back as a CResult rather than as
 * exceptions, except in FastResize and ToByteArray, which return null.
 */
using System;
using System.Windows.Media.Imaging;
using System.IO;
using System.Windows.Media;

using Brimeto.Vis.Model;

namespace Brimeto.Vis.UI.PdfCommands
{
    public class CBitmapUtils
    {
        #region Public Static Functions
        /// <summary>
        /// Writes a PNG thumbnail whose shorter side is nThumbnailSize pixels, keeping the aspect
        /// ratio. The source image's size comes back through the out parameters, which are both 0
        /// on any failure.
        /// </summary>
        public static CResult ResizeImage(string sImageFilename, string sThumbnailFilename, int nThumbnailSize, out double nImageWidth, out double nImageHeight)
        {
            try
            {
                using (FileStream oFileStream = new FileStream(sImageFilename, FileMode.Open))
                {
                    BitmapFrame oBitmapFrame = null;
                    CResult oResult = ReadBitmapFrame(oFileStream, out oBitmapFrame);
                    if (!oResult.Failed())
                    {
                        int nNewImageWidth = 0;
                        int nNewImageHeight = 0;
                        // Example with size 51: an 800x600 image is landscape, so height becomes
                        // 51 and width (800*51)/600 = 68. A square image takes the else branch and
                        // gets 51x51.
                        if (oBitmapFrame.Width > oBitmapFrame.Height)
                        {
                            nNewImageHeight = nThumbnailSize;
                            nNewImageWidth = (int)((oBitmapFrame.Width * (nThumbnailSize)) / oBitmapFrame.Height);
                        }
                        else
                        {
                            nNewImageWidth = nThumbnailSize;
                            nNewImageHeight = (int)((oBitmapFrame.Height * (nThumbnailSize)) / oBitmapFrame.Width);
                        }

                        oResult = SaveToDisk(FastResize(oBitmapFrame, nNewImageWidth, nNewImageHeight), sThumbnailFilename);
                        if (oResult.Failed())
                        {
                            nImageWidth = 0;
                            nImageHeight = 0;
                            return oResult;
                        }
                        else
                        {
                            nImageWidth = oBitmapFrame.Width;
                            nImageHeight = oBitmapFrame.Height;
                            return CResult.Success;
                        }
                    }
                    else
                    {
                        nImageWidth = 0;
                        nImageHeight = 0;
                        // The load error is wrapped in a new CResult whose message names the file
                        // that could not be read.
                        return new CResult(String.Format(StrongTypedStringTable.CBitmapUtils_FailedToLoadImage, sImageFilename) , oResult);
                    }
                }
            }
            catch (Exception e)
            {
                nImageWidth = 0;
                nImageHeight = 0;
                return CResult.FromException(e);
            }
        }

        /// <summary>
        /// Opens the file and decodes its first frame through ReadBitmapFrame, which sets oBitmap,
        /// or leaves it null when decoding fails.
        /// </summary>
        public static CResult LoadBitmapFromFile(string sImageFilename, out BitmapFrame oBitmap)
        {
            try
            {
                using (FileStream oFileStream = new FileStream(sImageFilename, FileMode.Open))
                {
                    CResult oResult = ReadBitmapFrame(oFileStream, out oBitmap);
                    if (oResult.Failed())
                        return oResult;
                }

                return CResult.Success;
            }
            catch (Exception e)
            {
                oBitmap = null;
                return CResult.FromException(e);
            }
        }

		public static CResult SaveToDisk(BitmapFrame oBitmapFrame, string sFilename)
		{
            try
            {
                // FileMode.Create overwrites any existing file at sFilename.
                using (FileStream oFileStream = new FileStream(sFilename, FileMode.Create))
                {
                    // The output is always PNG, whatever the format of the source image.
                    PngBitmapEncoder oEncoder = new PngBitmapEncoder();
                    oEncoder.Frames.Add(oBitmapFrame);
                    oEncoder.Save(oFileStream);
                    return CResult.Success;
                }
            }
            catch (Exception e)
            {
                return CResult.FromException(e);
            }
		}

        /// <summary>
        /// Scale factors are target size over source size, so the result is nWidth by nHeight. Any
        /// exception yields null rather than a CResult.
        /// </summary>
        public static BitmapFrame FastResize(BitmapFrame oBitmapFrame, int nWidth, int nHeight)
        {
            try
            {
                ScaleTransform oScale = new ScaleTransform(nWidth / oBitmapFrame.Width, nHeight / oBitmapFrame.Height, 0.0f, 0.0f);
                return BitmapFrame.Create(new TransformedBitmap(oBitmapFrame, oScale));
            }
            catch (Exception) { return null; }
        }

		/// <summary>
		/// Encodes the frame as PNG in memory and returns the bytes, or null on any error.
		/// </summary>
		public static Byte[] ToByteArray(BitmapFrame oBitmapFrame)
		{
			try
			{
				using (MemoryStream oStream = new MemoryStream())
				{
					PngBitmapEncoder oEncoder = new PngBitmapEncoder();
					oEncoder.Frames.Add(oBitmapFrame);
					oEncoder.Save(oStream);
					return oStream.ToArray();
				}
			}
			catch (Exception) { return null; }
		}

		/// <summary>
		/// Only the first frame is taken, and embedded colour profiles are ignored while decoding.
		/// A stream with no decodable frame leaves oFrame null and returns the exception as a
		/// failed result.
		/// </summary>
		public static CResult ReadBitmapFrame(Stream oStream, out BitmapFrame oFrame)
		{
			try
			{
                BitmapDecoder oDecoder = BitmapDecoder.Create(oStream, BitmapCreateOptions.IgnoreColorProfile, BitmapCacheOption.OnDemand);
                oFrame = oDecoder.Frames[0];
                return CResult.Success;
            }
            catch (Exception e)
            {
                oFrame = null;
                return CResult.FromException(e);
            }
        }
        #endregion
    }
}
