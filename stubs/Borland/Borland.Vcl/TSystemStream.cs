// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): a TStream over a .NET stream, the base of the file and memory streams.
using System;
using System.IO;

namespace Borland.Vcl
{
    public class TSystemStream : TStream
    {
        protected Stream Inner;

        public TSystemStream(Stream inner) { Inner = inner; }

        public Stream Handle { get { return Inner; } }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int total = 0;
            while (total < count)
            {
                int n = Inner.Read(buffer, offset + total, count - total);
                if (n <= 0) break;
                total += n;
            }
            return total;
        }

        public override int Write(byte[] buffer, int offset, int count)
        {
            Inner.Write(buffer, offset, count);
            return count;
        }

        public override long Seek(long offset, TSeekOrigin origin)
        {
            return Inner.Seek(offset, (SeekOrigin)(int)origin);
        }

        protected override void SetSize(long newSize) { Inner.SetLength(newSize); }

        public override void Dispose()
        {
            if (Inner != null) Inner.Dispose();
        }
    }
}
