using System;
using System.Text;

namespace Brimeto.Rw.Core.Serialization
{
  /// <summary>
  /// Writes values into and reads them from byte buffers in machine byte order. Each Write and
  /// Read returns the offset just after the value. Arrays carry their element count first.
  /// </summary>
  public static class ByteConverter
  {
    public static byte[] ConvertSerializerTag(string tag) => Encoding.UTF8.GetBytes(tag);

    /// <summary>
    /// Writes the tag bytes followed by one version byte.
    /// </summary>
    public static int WriteSerializerTag(byte[] buffer, int offset, byte[] tag, byte version)
    {
      Array.Copy(tag, 0, buffer, offset, tag.Length);
      offset += tag.Length;
      buffer[offset++] = version;
      return offset;
    }

    /// <summary>
    /// Checks that the tag stands at offset and reads the version byte after it.
    /// </summary>
    public static int ReadSerializerTag(byte[] buffer, int offset, byte[] tag, out byte version)
    {
      if (buffer.Length < offset + tag.Length + 1)
        throw new FormatException("The data ends before the serializer tag.");
      for (int i = 0; i < tag.Length; i++)
      {
        if (buffer[offset + i] != tag[i])
          throw new FormatException("The serializer tag " + Encoding.UTF8.GetString(tag) + " was expected.");
      }
      offset += tag.Length;
      version = buffer[offset++];
      return offset;
    }

    public static int SizeOf(double[] values) => 4 + (8 * values.Length);

    public static int Write(byte[] buffer, int offset, int value)
    {
      Array.Copy(BitConverter.GetBytes(value), 0, buffer, offset, 4);
      return offset + 4;
    }

    public static int Write(byte[] buffer, int offset, double value)
    {
      Array.Copy(BitConverter.GetBytes(value), 0, buffer, offset, 8);
      return offset + 8;
    }

    public static int Write(byte[] buffer, int offset, bool value)
    {
      buffer[offset] = value ? (byte) 1 : (byte) 0;
      return offset + 1;
    }

    public static int Write(byte[] buffer, int offset, double[] values)
    {
      offset = Write(buffer, offset, values.Length);
      foreach (double value in values)
        offset = Write(buffer, offset, value);
      return offset;
    }

    /// <summary>
    /// Copies the bytes as they are, without a count.
    /// </summary>
    public static int Write(byte[] buffer, int offset, byte[] content)
    {
      Array.Copy(content, 0, buffer, offset, content.Length);
      return offset + content.Length;
    }

    public static int Read(byte[] buffer, int offset, out int value)
    {
      value = BitConverter.ToInt32(buffer, offset);
      return offset + 4;
    }

    public static int Read(byte[] buffer, int offset, out double value)
    {
      value = BitConverter.ToDouble(buffer, offset);
      return offset + 8;
    }

    public static int Read(byte[] buffer, int offset, out bool value)
    {
      value = buffer[offset] != 0;
      return offset + 1;
    }

    public static int Read(byte[] buffer, int offset, out double[] values)
    {
      offset = Read(buffer, offset, out int count);
      values = new double[count];
      for (int i = 0; i < count; i++)
        offset = Read(buffer, offset, out values[i]);
      return offset;
    }
  }
}
