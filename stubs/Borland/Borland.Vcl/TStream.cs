// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the Pascal TStream with its typed Read/Write overloads (little-endian, Count bytes).
using System;

namespace Borland.Vcl
{
    public abstract class TStream : IDisposable
    {
        public abstract int Read(byte[] buffer, int offset, int count);

        public abstract int Write(byte[] buffer, int offset, int count);

        public abstract long Seek(long offset, TSeekOrigin origin);

        public int Seek(int offset, ushort origin)
        {
            return (int)Seek(offset, (TSeekOrigin)origin);
        }

        public long Position
        {
            get { return Seek(0, TSeekOrigin.soCurrent); }
            set { Seek(value, TSeekOrigin.soBeginning); }
        }

        public virtual long Size
        {
            get
            {
                long pos = Seek(0, TSeekOrigin.soCurrent);
                long size = Seek(0, TSeekOrigin.soEnd);
                Seek(pos, TSeekOrigin.soBeginning);
                return size;
            }
            set { SetSize(value); }
        }

        /// <summary>
        /// The base SetSize throws here, while Delphi's TStream.SetSize does nothing, so setting
        /// Size on a stream that does not override it fails in this stub.
        /// </summary>
        protected virtual void SetSize(long newSize) { throw new NotSupportedException(); }

        private static byte[] Padded(byte[] bytes, int size)
        {
            if (bytes.Length >= size) return bytes;
            byte[] r = new byte[size];
            Array.Copy(bytes, r, bytes.Length);
            return r;
        }

        private static byte[] Fit(byte[] bytes, int count)
        {
            if (bytes.Length == count) return bytes;
            byte[] r = new byte[Math.Max(count, 0)];
            Array.Copy(bytes, r, Math.Min(bytes.Length, r.Length));
            return r;
        }

        public int Read(ref byte[] buffer, int count)
        {
            return Read(buffer, 0, count);
        }

        public void ReadBuffer(ref byte[] buffer, int count)
        {
            if (Read(buffer, 0, count) != count) throw new EReadError("Stream read error");
        }

        public int Write(byte[] buffer, int count)
        {
            return Write(buffer, 0, count);
        }

        public void WriteBuffer(byte[] buffer, int count)
        {
            if (Write(buffer, 0, count) != count) throw new EWriteError("Stream write error");
        }

        /// <summary>Writes one character as two bytes (UTF-16).</summary>
        public int Write(char value)
        {
            return Write(value, 2);
        }

        public int Read(ref byte value, int count)
        {
            byte[] tmp = new byte[Math.Max(count, 0)];
            int read = Read(tmp, 0, count);
            if (read > 0) { value = tmp[0]; }
            return read;
        }

        public void ReadBuffer(ref byte value, int count)
        {
            if (Read(ref value, count) != count) throw new EReadError("Stream read error");
        }

        public int Read(ref sbyte value, int count)
        {
            byte[] tmp = new byte[Math.Max(count, 0)];
            int read = Read(tmp, 0, count);
            if (read > 0) { value = (sbyte)tmp[0]; }
            return read;
        }

        public void ReadBuffer(ref sbyte value, int count)
        {
            if (Read(ref value, count) != count) throw new EReadError("Stream read error");
        }

        public int Read(ref short value, int count)
        {
            byte[] tmp = new byte[Math.Max(count, 0)];
            int read = Read(tmp, 0, count);
            if (read > 0) { value = BitConverter.ToInt16(Padded(tmp, sizeof(short)), 0); }
            return read;
        }

        public void ReadBuffer(ref short value, int count)
        {
            if (Read(ref value, count) != count) throw new EReadError("Stream read error");
        }

        public int Read(ref ushort value, int count)
        {
            byte[] tmp = new byte[Math.Max(count, 0)];
            int read = Read(tmp, 0, count);
            if (read > 0) { value = BitConverter.ToUInt16(Padded(tmp, sizeof(ushort)), 0); }
            return read;
        }

        public void ReadBuffer(ref ushort value, int count)
        {
            if (Read(ref value, count) != count) throw new EReadError("Stream read error");
        }

        public int Read(ref int value, int count)
        {
            byte[] tmp = new byte[Math.Max(count, 0)];
            int read = Read(tmp, 0, count);
            if (read > 0) { value = BitConverter.ToInt32(Padded(tmp, sizeof(int)), 0); }
            return read;
        }

        public void ReadBuffer(ref int value, int count)
        {
            if (Read(ref value, count) != count) throw new EReadError("Stream read error");
        }

        public int Read(ref uint value, int count)
        {
            byte[] tmp = new byte[Math.Max(count, 0)];
            int read = Read(tmp, 0, count);
            if (read > 0) { value = BitConverter.ToUInt32(Padded(tmp, sizeof(uint)), 0); }
            return read;
        }

        public void ReadBuffer(ref uint value, int count)
        {
            if (Read(ref value, count) != count) throw new EReadError("Stream read error");
        }

        public int Read(ref long value, int count)
        {
            byte[] tmp = new byte[Math.Max(count, 0)];
            int read = Read(tmp, 0, count);
            if (read > 0) { value = BitConverter.ToInt64(Padded(tmp, sizeof(long)), 0); }
            return read;
        }

        public void ReadBuffer(ref long value, int count)
        {
            if (Read(ref value, count) != count) throw new EReadError("Stream read error");
        }

        public int Read(ref ulong value, int count)
        {
            byte[] tmp = new byte[Math.Max(count, 0)];
            int read = Read(tmp, 0, count);
            if (read > 0) { value = BitConverter.ToUInt64(Padded(tmp, sizeof(ulong)), 0); }
            return read;
        }

        public void ReadBuffer(ref ulong value, int count)
        {
            if (Read(ref value, count) != count) throw new EReadError("Stream read error");
        }

        public int Read(ref double value, int count)
        {
            byte[] tmp = new byte[Math.Max(count, 0)];
            int read = Read(tmp, 0, count);
            if (read > 0) { value = BitConverter.ToDouble(Padded(tmp, sizeof(double)), 0); }
            return read;
        }

        public void ReadBuffer(ref double value, int count)
        {
            if (Read(ref value, count) != count) throw new EReadError("Stream read error");
        }

        public int Read(ref float value, int count)
        {
            byte[] tmp = new byte[Math.Max(count, 0)];
            int read = Read(tmp, 0, count);
            if (read > 0) { value = BitConverter.ToSingle(Padded(tmp, sizeof(float)), 0); }
            return read;
        }

        public void ReadBuffer(ref float value, int count)
        {
            if (Read(ref value, count) != count) throw new EReadError("Stream read error");
        }

        public int Read(ref bool value, int count)
        {
            byte[] tmp = new byte[Math.Max(count, 0)];
            int read = Read(tmp, 0, count);
            if (read > 0) { value = tmp[0] != 0; }
            return read;
        }

        public void ReadBuffer(ref bool value, int count)
        {
            if (Read(ref value, count) != count) throw new EReadError("Stream read error");
        }

        public int Read(ref char value, int count)
        {
            byte[] tmp = new byte[Math.Max(count, 0)];
            int read = Read(tmp, 0, count);
            if (read > 0) { value = BitConverter.ToChar(Padded(tmp, sizeof(char)), 0); }
            return read;
        }

        public void ReadBuffer(ref char value, int count)
        {
            if (Read(ref value, count) != count) throw new EReadError("Stream read error");
        }

        public int Write(byte value, int count)
        {
            byte[] tmp = new byte[] { value };
            return Write(Fit(tmp, count), 0, count);
        }

        public void WriteBuffer(byte value, int count)
        {
            if (Write(value, count) != count) throw new EWriteError("Stream write error");
        }

        public int Write(sbyte value, int count)
        {
            byte[] tmp = new byte[] { (byte)value };
            return Write(Fit(tmp, count), 0, count);
        }

        public void WriteBuffer(sbyte value, int count)
        {
            if (Write(value, count) != count) throw new EWriteError("Stream write error");
        }

        public int Write(short value, int count)
        {
            byte[] tmp = BitConverter.GetBytes(value);
            return Write(Fit(tmp, count), 0, count);
        }

        public void WriteBuffer(short value, int count)
        {
            if (Write(value, count) != count) throw new EWriteError("Stream write error");
        }

        public int Write(ushort value, int count)
        {
            byte[] tmp = BitConverter.GetBytes(value);
            return Write(Fit(tmp, count), 0, count);
        }

        public void WriteBuffer(ushort value, int count)
        {
            if (Write(value, count) != count) throw new EWriteError("Stream write error");
        }

        public int Write(int value, int count)
        {
            byte[] tmp = BitConverter.GetBytes(value);
            return Write(Fit(tmp, count), 0, count);
        }

        public void WriteBuffer(int value, int count)
        {
            if (Write(value, count) != count) throw new EWriteError("Stream write error");
        }

        public int Write(uint value, int count)
        {
            byte[] tmp = BitConverter.GetBytes(value);
            return Write(Fit(tmp, count), 0, count);
        }

        public void WriteBuffer(uint value, int count)
        {
            if (Write(value, count) != count) throw new EWriteError("Stream write error");
        }

        public int Write(long value, int count)
        {
            byte[] tmp = BitConverter.GetBytes(value);
            return Write(Fit(tmp, count), 0, count);
        }

        public void WriteBuffer(long value, int count)
        {
            if (Write(value, count) != count) throw new EWriteError("Stream write error");
        }

        public int Write(ulong value, int count)
        {
            byte[] tmp = BitConverter.GetBytes(value);
            return Write(Fit(tmp, count), 0, count);
        }

        public void WriteBuffer(ulong value, int count)
        {
            if (Write(value, count) != count) throw new EWriteError("Stream write error");
        }

        public int Write(double value, int count)
        {
            byte[] tmp = BitConverter.GetBytes(value);
            return Write(Fit(tmp, count), 0, count);
        }

        public void WriteBuffer(double value, int count)
        {
            if (Write(value, count) != count) throw new EWriteError("Stream write error");
        }

        public int Write(float value, int count)
        {
            byte[] tmp = BitConverter.GetBytes(value);
            return Write(Fit(tmp, count), 0, count);
        }

        public void WriteBuffer(float value, int count)
        {
            if (Write(value, count) != count) throw new EWriteError("Stream write error");
        }

        public int Write(bool value, int count)
        {
            byte[] tmp = new byte[] { (byte)(value ? 1 : 0) };
            return Write(Fit(tmp, count), 0, count);
        }

        public void WriteBuffer(bool value, int count)
        {
            if (Write(value, count) != count) throw new EWriteError("Stream write error");
        }

        public int Write(char value, int count)
        {
            byte[] tmp = BitConverter.GetBytes(value);
            return Write(Fit(tmp, count), 0, count);
        }

        public void WriteBuffer(char value, int count)
        {
            if (Write(value, count) != count) throw new EWriteError("Stream write error");
        }

        /// <summary>Copies Count bytes from Source (the whole source from its start when Count is 0).</summary>
        public long CopyFrom(TStream source, long count)
        {
            if (count == 0)
            {
                source.Position = 0;
                count = source.Size;
            }
            byte[] buffer = new byte[65536];
            long left = count;
            while (left > 0)
            {
                int n = (int)Math.Min(left, buffer.Length);
                source.ReadBuffer(ref buffer, n);
                WriteBuffer(buffer, n);
                left -= n;
            }
            return count;
        }

        public virtual void Dispose() { }

        public void Free() { Dispose(); }
    }
}
