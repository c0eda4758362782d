using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using OpenCvSharp;
using Point = GARTEBEX.Imaging.Model.Geometry.Point;

namespace GARTEBEX.Imaging.Processor
{
    /// <summary>
    /// Image files in and out of the processor: channels for the native engine, format changes and
    /// crops.
    /// </summary>
    public static class ImageUtility
    {
        /// <summary>
        /// The file formats a crop can be written in.
        /// </summary>
        public enum VipsImageFormat
        {
            Png,
        }

        /// <summary>
        /// EXIF tag of the image orientation.
        /// </summary>
        private const int OrientationTag = 0x0112;

        /// <summary>
        /// Loads an image as its red, green and blue channels followed by its valid-pixel mask (255
        /// where a pixel is to be measured). Without a mask every pixel is valid.
        /// </summary>
        public static List<SVImage> LoadImageFromFile(string path, bool[][] mask)
        {
            using (var image = Cv2.ImRead(path, ImreadModes.Color))
            {
                if (image.Empty())
                {
                    throw new IOException("Cannot read image " + path);
                }

                var result = new List<SVImage>();
                Mat[] bgr = Cv2.Split(image);
                try
                {
                    // OpenCV holds blue, green, red; the engine takes red, green, blue.
                    foreach (var channel in new[] { bgr[2], bgr[1], bgr[0] })
                    {
                        result.Add(ToSVImage(channel));
                    }
                }
                finally
                {
                    foreach (var channel in bgr)
                    {
                        channel.Dispose();
                    }
                }

                using (var maskImage = CreateMask(image.Width, image.Height, mask))
                {
                    result.Add(ToSVImage(maskImage));
                }
                return result;
            }
        }

        /// <summary>
        /// The mask as an 8-bit image: 255 for a valid pixel. mask is indexed [row][column]; rows or
        /// columns it does not cover stay valid.
        /// </summary>
        public static Mat CreateMask(int width, int height, bool[][] mask)
        {
            var result = new Mat(height, width, MatType.CV_8UC1, Scalar.All(255));
            if (mask == null)
            {
                return result;
            }

            for (int row = 0; row < Math.Min(height, mask.Length); row++)
            {
                if (mask[row] == null)
                {
                    continue;
                }
                for (int column = 0; column < Math.Min(width, mask[row].Length); column++)
                {
                    if (!mask[row][column])
                    {
                        result.Set(row, column, (byte)0);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Loads the green channel of an image, the one the crack filter reads.
        /// </summary>
        public static SVImage LoadGreenChannel(string path)
        {
            using (var image = Cv2.ImRead(path, ImreadModes.Color))
            {
                if (image.Empty())
                {
                    throw new IOException("Cannot read image " + path);
                }
                using (var green = image.ExtractChannel(1))
                {
                    return ToSVImage(green);
                }
            }
        }

        /// <summary>
        /// Writes the corrected channels as one PNG with the alpha channel the correction produced.
        /// </summary>
        public static void SaveSVImagesAsPNG(string path, SVImage alpha, SVImage red, SVImage green, SVImage blue)
        {
            int width = red.Width;
            int height = red.Height;
            var channels = new[] { blue, green, red, alpha }.Select(c => ToMat(c, width, height)).ToArray();
            try
            {
                using (var image = new Mat())
                {
                    Cv2.Merge(channels, image);
                    Cv2.ImWrite(path, image);
                }
            }
            finally
            {
                foreach (var channel in channels)
                {
                    channel.Dispose();
                }
            }
        }

        /// <summary>
        /// Turns the pixels of a photo the way its EXIF orientation says and drops the tag, so the
        /// engine sees the image upright. Images without the tag, or upright already, stay as they
        /// are.
        /// </summary>
        public static void DeleteImageRotationVips(string path)
        {
            RotateFlipType rotation;
            using (var image = Image.FromFile(path))
            {
                if (!image.PropertyIdList.Contains(OrientationTag))
                {
                    return;
                }
                rotation = OrientationToRotation(BitConverter.ToUInt16(image.GetPropertyItem(OrientationTag).Value, 0));
            }

            using (var bitmap = new Bitmap(path))
            {
                var format = bitmap.RawFormat;
                bitmap.RemovePropertyItem(OrientationTag);
                if (rotation != RotateFlipType.RotateNoneFlipNone)
                {
                    bitmap.RotateFlip(rotation);
                }
                var temporary = path + ".tmp";
                bitmap.Save(temporary, format);
                bitmap.Dispose();
                File.Copy(temporary, path, true);
                File.Delete(temporary);
            }
        }

        /// <summary>
        /// The turn that makes an image with the given EXIF orientation (1 to 8) upright.
        /// </summary>
        public static RotateFlipType OrientationToRotation(int orientation)
        {
            switch (orientation)
            {
                case 2: return RotateFlipType.RotateNoneFlipX;
                case 3: return RotateFlipType.Rotate180FlipNone;
                case 4: return RotateFlipType.Rotate180FlipX;
                case 5: return RotateFlipType.Rotate90FlipX;
                case 6: return RotateFlipType.Rotate90FlipNone;
                case 7: return RotateFlipType.Rotate270FlipX;
                case 8: return RotateFlipType.Rotate270FlipNone;
                default: return RotateFlipType.RotateNoneFlipNone;
            }
        }

        /// <summary>
        /// Writes an image as PNG with the given compression level (0 to 9), creating the folder.
        /// </summary>
        public static void ConvertToPng(string sourcePath, string destinationPath, int compression)
        {
            using (var image = Cv2.ImRead(sourcePath, ImreadModes.Unchanged))
            {
                if (image.Empty())
                {
                    throw new IOException("Cannot read image " + sourcePath);
                }
                Write(image, destinationPath, VipsImageFormat.Png, 100, compression);
            }
        }

        /// <summary>
        /// Cuts the given rectangles (upper left, lower right; pixels) out of one image and writes
        /// each to the file at the same position in destinationPaths.
        /// </summary>
        public static void CropAndSave(string sourcePath, List<string> destinationPaths, List<Tuple<Point, Point>> crops, VipsImageFormat format, int quality, int compression)
        {
            if (destinationPaths.Count != crops.Count)
            {
                throw new ArgumentException("Every crop needs one destination file.");
            }

            using (var image = Cv2.ImRead(sourcePath, ImreadModes.Unchanged))
            {
                if (image.Empty())
                {
                    throw new IOException("Cannot read image " + sourcePath);
                }
                for (int i = 0; i < crops.Count; i++)
                {
                    var left = Math.Max(0, crops[i].Item1.X);
                    var top = Math.Max(0, crops[i].Item1.Y);
                    var right = Math.Min(image.Width, crops[i].Item2.X);
                    var bottom = Math.Min(image.Height, crops[i].Item2.Y);
                    using (var block = new Mat(image, new Rect(left, top, right - left, bottom - top)))
                    {
                        Write(block, destinationPaths[i], format, quality, compression);
                    }
                }
            }
        }

        private static void Write(Mat image, string path, VipsImageFormat format, int quality, int compression)
        {
            var directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            var parameters = new ImageEncodingParam(ImwriteFlags.PngCompression, compression);
            // The encoder is chosen by the format, whatever the file's extension says.
            Cv2.ImEncode(".png", image, out var bytes, parameters);
            File.WriteAllBytes(path, bytes);
        }

        private static SVImage ToSVImage(Mat channel)
        {
            var pixels = new byte[channel.Width * channel.Height];
            using (var continuous = channel.Clone())
            {
                System.Runtime.InteropServices.Marshal.Copy(continuous.Data, pixels, 0, pixels.Length);
            }
            var image = new SVImage(channel.Width, channel.Height, 8);
            image.CopyFrom(pixels);
            return image;
        }

        private static Mat ToMat(SVImage channel, int width, int height)
        {
            var mat = new Mat(height, width, MatType.CV_8UC1);
            var pixels = channel.ToArray(width * height);
            System.Runtime.InteropServices.Marshal.Copy(pixels, 0, mat.Data, pixels.Length);
            return mat;
        }
    }
}
