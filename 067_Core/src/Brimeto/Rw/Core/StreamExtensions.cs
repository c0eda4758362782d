/*
 * Fills buffer at offset with exactly count bytes from the stream, or throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
namespace Brimeto.Rw.Core
{
  public static class StreamExtensions
  {
    [ExcludeFromCodeCoverage]
    public static void ReadFully(this Stream stream, byte[] buffer, int offset, int count)
    {
      if (stream == null)
        throw new ArgumentNullException();
      int totalRead = 0;
      while (totalRead < count)
      {
        // Read may return fewer bytes than asked for, so the loop continues at the advanced
        // offset. A result of 0 means end of stream and raises EndOfStreamException with both
        // counts.
        int bytesRead = stream.Read(buffer, offset + totalRead, count - totalRead);
        if (bytesRead <= 0)
          throw new EndOfStreamException(string.Format("Stream ended before the requested number of bytes could be read. EOF was reached after only {0} bytes were read, the method was requested to read {1} bytes in total.", totalRead, count));
        totalRead += bytesRead;
      }
    }
  }
}
