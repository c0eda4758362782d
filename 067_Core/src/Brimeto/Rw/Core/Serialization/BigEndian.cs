using System;

namespace Brimeto.Rw.Core.Serialization
{
  /// <summary>
  /// Reads and writes numbers in big-endian (network) byte order, whatever the machine's order.
  /// </summary>
  public static class BigEndian
  {
    public static int Int32(byte[] buffer, int offset)
    {
      // A first byte of 0x80 or more yields a negative int. Bytes 00 00 01 02 give 258.
      return (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8) | buffer[offset + 3];
    }

    public static long Int64(byte[] buffer, int offset)
    {
      long value = 0;
      for (int i = 0; i < 8; i++)
        value = (value << 8) | buffer[offset + i];
      return value;
    }

    public static double Double64(byte[] buffer, int offset) => BitConverter.Int64BitsToDouble(Int64(buffer, offset));

    public static void WriteInt32(byte[] buffer, int offset, int value)
    {
      buffer[offset] = (byte) (value >> 24);
      buffer[offset + 1] = (byte) (value >> 16);
      buffer[offset + 2] = (byte) (value >> 8);
      buffer[offset + 3] = (byte) value;
    }

    public static void WriteInt64(byte[] buffer, int offset, long value)
    {
      // Writing runs from the last position back, taking the lowest byte each time.
      for (int i = 7; i >= 0; i--)
      {
        buffer[offset + i] = (byte) value;
        value >>= 8;
      }
    }

    public static void WriteDouble64(byte[] buffer, int offset, double value) => WriteInt64(buffer, offset, BitConverter.DoubleToInt64Bits(value));
  }
}
