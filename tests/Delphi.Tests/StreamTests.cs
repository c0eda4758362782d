using System;
using System.IO;
using Borland.Vcl;
using Xunit;

namespace Delphi.Tests
{
    public class StreamTests
    {
        // Job: StreamUtils writes values to a file and reads them back.
        [Fact]
        public void ValuesRoundTripThroughAFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "delphi-stream-" + Guid.NewGuid().ToString("N") + ".bin");
            try
            {
                TFileStream output = new TFileStream(path, TFileStream.fmCreate);
                StreamUtils.Units.StreamUtils.WriteIntegerToStream(output, -42);
                StreamUtils.Units.StreamUtils.WriteDoubleToStream(output, 2.5);
                StreamUtils.Units.StreamUtils.WriteWideStringToStream(output, "Höhe");
                StreamUtils.Units.StreamUtils.WriteXYZToStream(output, 1, 2, 3);
                // Free closes the file so the length and the reopen below see every byte.
                output.Free();

                // 4 for the integer, 8 for the double, 2 + 8 for the four-character wide string,
                // and 24 for the three doubles: 46 in all.
                Assert.Equal(4 + 8 + 2 + 8 + 24, new FileInfo(path).Length);

                TFileStream input = new TFileStream(path, Borland.Vcl.Units.SysUtils.fmOpenRead);
                try
                {
                    Assert.Equal(-42, StreamUtils.Units.StreamUtils.ReadIntegerFromStream(input));
                    Assert.Equal(2.5, StreamUtils.Units.StreamUtils.ReadDoubleFromStream(input));
                    // "Höhe" has a character outside ASCII, which must survive the round trip.
                    Assert.Equal("Höhe", StreamUtils.Units.StreamUtils.ReadWideStringFromStream(input));
                    double x = 0, y = 0, z = 0;
                    StreamUtils.Units.StreamUtils.ReadXYZFromStream(input, ref x, ref y, ref z);
                    Assert.Equal(new[] { 1.0, 2.0, 3.0 }, new[] { x, y, z });
                }
                finally
                {
                    input.Free();
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AGuidRoundTrips()
        {
            Guid id = Guid.NewGuid();
            TMemoryStream stream = new TMemoryStream();
            StreamUtils.Units.StreamUtils.WriteGUIDToStream(stream, id);
            // Rewind before reading.
            stream.Position = 0;
            Assert.Equal(id, StreamUtils.Units.StreamUtils.ReadGUIDFromStream(stream));
        }

        // A truncated file raises EStreamError naming the missing byte count.
        [Fact]
        public void ShortReadRaisesStreamError()
        {
            TMemoryStream stream = new TMemoryStream();
            // Only 2 of the integer's 4 bytes are present, so the message says 2 are missing.
            stream.WriteBuffer(new byte[] { 1, 2 }, 2);
            stream.Position = 0;
            EStreamError e = Assert.Throws<EStreamError>(() => StreamUtils.Units.StreamUtils.ReadIntegerFromStream(stream));
            Assert.Equal("2 too few bytes read from stream", e.Message);
        }
    }
}
