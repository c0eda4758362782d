// Stand-in for Brimeto.Vce.Data.SDE.ExporterLasMatching of the host application's SDK: writes points to a LAS 1.2 file (point
// format 2: coordinates in millimetre steps from the minimum corner, colour). The coordinate system is not written.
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

        /// <summary>Starts the file: its header for the number of points and their extent.</summary>
        public void OpenFile(string fileName, uint numberOfPoints, Point3D min, Point3D max, object coordinateSystem)
        {
            writer = new BinaryWriter(File.Create(fileName));
            offset = min;
            writer.Write(Encoding.ASCII.GetBytes("LASF"));
            writer.Write(new byte[20]);                       // source id, encoding, project id
            writer.Write((byte)1); writer.Write((byte)2);     // version 1.2
            writer.Write(Fixed("Stand-in", 32));
            writer.Write(Fixed("Stand-in", 32));
            writer.Write((ushort)DateTime.Now.DayOfYear); writer.Write((ushort)DateTime.Now.Year);
            writer.Write((ushort)227); writer.Write((uint)227); writer.Write((uint)0);
            writer.Write((byte)2); writer.Write((ushort)26);
            writer.Write(numberOfPoints);
            writer.Write(numberOfPoints); writer.Write(new byte[16]);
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
                writer.Write((ushort)0); writer.Write((byte)0x09); writer.Write((byte)0); writer.Write((sbyte)0); writer.Write((byte)0); writer.Write((ushort)0);
                writer.Write((ushort)(p.Red * 257)); writer.Write((ushort)(p.Green * 257)); writer.Write((ushort)(p.Blue * 257));
            }
        }

        public void CloseFile()
        {
            writer?.Dispose();
            writer = null;
        }

        private static byte[] Fixed(string text, int length)
        {
            var bytes = new byte[length];
            Encoding.ASCII.GetBytes(text, 0, Math.Min(text.Length, length), bytes, 0);
            return bytes;
        }
    }
}
