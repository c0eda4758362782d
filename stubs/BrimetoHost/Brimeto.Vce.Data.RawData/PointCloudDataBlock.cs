// Stand-in for Brimeto.Vce.Data.RawData.PointCloudDataBlock of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>
    /// An imported point-cloud file. The stand-in reads text point files (a count line, then "x y z [intensity] [r g b]"
    /// per line, intensity and colour 0..255) through its reader.
    /// </summary>
    public class PointCloudDataBlock : RawDataBlock, IPointCloudReader
    {
        private List<float[]> points;
        private int next;

        public PointCloudDataBlock(uint serialNumber) : base(serialNumber) { }

        public bool GetPointCloudReader(string fileName, bool readOnly)
        {
            if (!File.Exists(fileName)) return false;
            points = new List<float[]>();
            foreach (var line in File.ReadLines(fileName).Skip(1))
            {
                var v = line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(t => float.Parse(t, CultureInfo.InvariantCulture)).ToArray();
                if (v.Length < 3) continue;
                float nan = float.NaN;
                float intensity = v.Length == 4 || v.Length >= 7 ? v[3] / 255f : nan;
                int c = v.Length >= 7 ? 4 : v.Length == 6 ? 3 : -1;
                points.Add(new[] { v[0], v[1], v[2], intensity, c < 0 ? nan : v[c] / 255f, c < 0 ? nan : v[c + 1] / 255f, c < 0 ? nan : v[c + 2] / 255f });
            }
            next = 0;
            return true;
        }

        public Point3D Offset => Point3D.Undefined;
        public Point3D MinPoint => points == null || points.Count == 0 ? Point3D.Undefined : new Point3D(points.Min(p => p[0]), points.Min(p => p[1]), points.Min(p => p[2]));
        public Point3D MaxPoint => points == null || points.Count == 0 ? Point3D.Undefined : new Point3D(points.Max(p => p[0]), points.Max(p => p[1]), points.Max(p => p[2]));
        public long GetNumberOfPoints => points?.Count ?? 0;
        public long GetCurrentPointCount => next;

        public int GetSelectedPointsWithIntensityColor(int density, int percent, BitArray selected, BitArray visible, ref float[] coordinates, ref float[] intensities, ref float[] reds, ref float[] greens, ref float[] blues)
        {
            const int chunk = 1000;
            coordinates = new float[chunk * 3]; intensities = new float[chunk]; reds = new float[chunk]; greens = new float[chunk]; blues = new float[chunk];
            int n = 0;
            while (points != null && next < points.Count && n < chunk)
            {
                int i = next++;
                bool take = (selected == null || i >= selected.Count || selected[i]) && (visible == null || i >= visible.Count || visible[i]);
                if (!take) continue;
                var p = points[i];
                coordinates[n * 3] = p[0]; coordinates[n * 3 + 1] = p[1]; coordinates[n * 3 + 2] = p[2];
                intensities[n] = p[3]; reds[n] = p[4]; greens[n] = p[5]; blues[n] = p[6];
                n++;
            }
            return n;
        }

        public int GetSelectedPointsWithIntensityColor(int density, PointCloudParticipation participation, BitArray selected, BitArray visible, ref float[] coordinates, ref float[] intensities, ref float[] reds, ref float[] greens, ref float[] blues)
            => GetSelectedPointsWithIntensityColor(density, 100, selected, visible, ref coordinates, ref intensities, ref reds, ref greens, ref blues);

        public void Close() { points = null; next = 0; }

        /// <summary>CRC-32C (Castagnoli) of a block, as four bytes, most significant first.</summary>
        public class Crc32
        {
            private static readonly uint[] Table = MakeTable();

            private static uint[] MakeTable()
            {
                var table = new uint[256];
                for (uint i = 0; i < 256; i++)
                {
                    uint c = i;
                    for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0x82F63B78u ^ (c >> 1) : c >> 1;
                    table[i] = c;
                }
                return table;
            }

            public byte[] ComputeHash(byte[] data)
            {
                uint crc = 0xFFFFFFFFu;
                foreach (byte b in data) crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
                crc ^= 0xFFFFFFFFu;
                return new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc };
            }
        }
    }
}
