using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;

using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
  public class RasterBitmapFake : IRasterBitmap
  {
    /// <summary>
    /// The height comes before the width here, the reverse of the order Scale uses.
    /// </summary>
    public RasterBitmapFake(int height,
                            int width)
    {
      Height = height;
      Width = width;
    }

    public void Dispose()
    {
    }

    public object Clone()
    {
      return null;
    }

    public void GetObjectData(SerializationInfo info,
                              StreamingContext context)
    {
    }

    public int Width { get; }

    public int Height { get; }

    /// <summary>
    /// Size, BytesPerPixel and RowBytes are never assigned, so they read as default values and do
    /// not match Width and Height.
    /// </summary>
    public Size Size { get; }

    public BytesPerPixel BytesPerPixel { get; }

    public int RowBytes { get; }

    /// <summary>
    /// Returns a default Color for any coordinates, with no bounds check.
    /// </summary>
    public Color GetPixel(int x,
                          int y)
    {
      return new Color();
    }

    public void Save(Stream stream,
                     BitmapEncodingFormats encodingFormat,
                     int quality = 100)
    {
    }

    public void Save(string filename,
                     BitmapEncodingFormats encodingFormat,
                     int quality = 100)
    {
    }

    /// <summary>
    /// A zero pointer and an empty buffer stand for the pixel data; SetPixel and SetPixels change
    /// nothing.
    /// </summary>
    public IntPtr GetPixels()
    {
      return IntPtr.Zero;
    }

    public byte[] GetPixelBuffer()
    {
      return new byte[] { };
    }

    /// <summary>
    /// Scale, Clone and ApplyDrawingOperations all return null, so callers that use the result must
    /// handle null.
    /// </summary>
    public IRasterBitmap Scale(int width,
                               int height)
    {
      return null;
    }

    public void SetPixel(int x,
                         int y,
                         Color color)
    {
    }

    public void SetPixels(IntPtr bufferPointer)
    {
    }

    public IRasterBitmap ApplyDrawingOperations(Action<IRasterDrawingOperations> operations,
                                                bool applyToThisBitmap = false)
    {
      return null;
    }
  }
}
