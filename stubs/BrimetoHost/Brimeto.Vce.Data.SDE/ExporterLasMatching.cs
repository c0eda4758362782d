// Stand-in for Brimeto.Vce.Data.SDE.ExporterLasMatching of the host application's SDK: the point cloud writer to LAS
// files. It writes LAS 1.2 with point records of format 0 (coordinates in millimetre steps from the lower corner,
// intensity, return number and class); the coordinate system is not embedded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.SDE
{
    public class ExporterLasMatching
    {
        private const double Scale = 0.001;
        private BinaryWriter writer;
        private Point3D offset;
        private uint expected;
        private uint written;

        /// <summary>Creates the file and writes its header for the number of points and their bounds.</summary>
        public void OpenFile(string path, uint pointCount, Point3D min, Point3D max, object coordinateSystem)
        {
            writer = new BinaryWriter(File.Create(path));
            offset = min;
            expected = pointCount;
            written = 0;
            writer.Write(Encoding.ASCII.GetBytes("LASF"));
            writer.Write((ushort)0);              // file source id
            writer.Write((ushort)0);              // global encoding
            writer.Write(new byte[16]);           // project id
            writer.Write((byte)1); writer.Write((byte)2);  // version 1.2
            writer.Write(Fixed("BrimetoHost", 32));
            writer.Write(Fixed("ExporterLasMatching", 32));
            writer.Write((ushort)DateTime.Now.DayOfYear); writer.Write((ushort)DateTime.Now.Year);
            writer.Write((ushort)227);            // header size
            writer.Write((uint)227);              // offset to point data
            writer.Write((uint)0);                // variable length records
            writer.Write((byte)0);                // point data format 0
            writer.Write((ushort)20);             // point record length
            writer.Write(pointCount);
            writer.Write(pointCount); for (int i = 0; i < 4; i++) writer.Write((uint)0);  // points by return
            writer.Write(Scale); writer.Write(Scale); writer.Write(Scale);
            writer.Write(min.X); writer.Write(min.Y); writer.Write(min.Z);
            writer.Write(max.X); writer.Write(min.X); writer.Write(max.Y); writer.Write(min.Y); writer.Write(max.Z); writer.Write(min.Z);
        }

        public void AddPoints(IEnumerable<PointCloudPoint3D> points)
        {
            foreach (var p in points)
            {
                writer.Write((int)Math.Round((p.X - offset.X) / Scale));
                writer.Write((int)Math.Round((p.Y - offset.Y) / Scale));
                writer.Write((int)Math.Round((p.Z - offset.Z) / Scale));
                writer.Write((ushort)p.Intensity);
                writer.Write((byte)(Math.Max(1, p.ReturnNumber) & 7 | 1 << 3));  // return number, one return
                writer.Write((byte)p.Classification);
                writer.Write((sbyte)0);           // scan angle
                writer.Write((byte)0);            // user data
                writer.Write((ushort)0);          // point source id
                written++;
            }
        }

        /// <summary>Closes the file; it fails when fewer or more points came than the header announced.</summary>
        public void CloseFile()
        {
            writer.Dispose();
            writer = null;
            if (written != expected)
                throw new InvalidOperationException("The LAS file announced " + expected + " points but " + written + " were written.");
        }

        private static byte[] Fixed(string text, int length)
        {
            var bytes = new byte[length];
            Encoding.ASCII.GetBytes(text, 0, Math.Min(text.Length, length), bytes, 0);
            return bytes;
        }
    }
}
