using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace GARTEBEX.Data.Converter
{
    /// <summary>
    /// Writes the points of point cloud regions into one LAS 1.2 file (point format 2: coordinates in
    /// millimetre steps, intensity, colour), as the trend-point and Dorsatra exports hand them on.
    /// </summary>
    internal static class PointCloudLasWriter
    {
        /// <summary>
        /// 227 bytes is the LAS 1.2 public header; with no variable length records, the points
        /// start right after it.
        /// </summary>
        private const ushort HeaderSize = 227;
        private const byte PointFormat = 2;
        /// <summary>
        /// Format 2 record: 12 for coordinates, 2 intensity, 1 return byte, 1 classification, 1
        /// scan angle, 1 user data, 2 point source, 6 colour = 26.
        /// </summary>
        private const ushort PointRecordLength = 26;
        /// <summary>
        /// A coordinate is stored value × 0.001 + offset. For example, X 1234.5678 with offset 1234
        /// stores 568.
        /// </summary>
        private const double Scale = 0.001;

        /// <summary>
        /// Reads the regions' points from the project's point cloud database and writes them; false when
        /// there is no database or no point to write. progress gets the share written (0 to 100).
        /// </summary>
        public static bool Write(Project project, IEnumerable<IPointCloudRegion> regions, string fileName, Action<int> progress)
        {
            IScanningWorkflowsAdapter scanningSnapIn;
            if (!Server.TheServer.TryResolveService<IScanningWorkflowsAdapter>(out scanningSnapIn))
            {
                return false;
            }
            var pointCloudDatabase = scanningSnapIn.Provide(project);
            if (pointCloudDatabase == null)
            {
                return false;
            }

            // Regions whose selected cloud holds no point are dropped before merging.
            var clouds = regions.Select(r => r.Integration.GetSelectedCloudId()).Where(a => pointCloudDatabase.Integration.GetPointCount(a) > 0).ToList();
            if (clouds.Count == 0)
            {
                return false;
            }
            var cloudId = pointCloudDatabase.Integration.AddCloud(clouds);
            long count = pointCloudDatabase.Integration.GetPointCount(cloudId);
            if (count <= 0)
            {
                return false;
            }

            // The header holds the bounds, so the points are read twice: once for the bounds, once to write.
            double minX = double.MaxValue, minY = double.MaxValue, minZ = double.MaxValue;
            double maxX = double.MinValue, maxY = double.MinValue, maxZ = double.MinValue;
            pointCloudDatabase.Integration.GetPointInfos(cloudId, a =>
            {
                var p = a.Coordinates;
                // NaN heights count as 0 both here and when written, so the bounds match the
                // stored points.
                double z = double.IsNaN(p.Z) ? 0.0 : p.Z;
                minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
                minZ = Math.Min(minZ, z); maxZ = Math.Max(maxZ, z);
            });

            // Flooring the minimum keeps every stored value zero or more. A spread above about
            // 2,147 km overflows the int cast.
            double offsetX = Math.Floor(minX), offsetY = Math.Floor(minY), offsetZ = Math.Floor(minZ);
            using (var writer = new BinaryWriter(File.Open(fileName, FileMode.Create), Encoding.ASCII))
            {
                // LAS 1.2 point counts are 32-bit.
                WriteHeader(writer, (uint)count, offsetX, offsetY, offsetZ, minX, maxX, minY, maxY, minZ, maxZ);
                long written = 0;
                int percent = -1;
                pointCloudDatabase.Integration.GetPointInfos(cloudId, a =>
                {
                    var p = a.Coordinates;
                    writer.Write((int)Math.Round((p.X - offsetX) / Scale));
                    writer.Write((int)Math.Round((p.Y - offsetY) / Scale));
                    writer.Write((int)Math.Round(((double.IsNaN(p.Z) ? 0.0 : p.Z) - offsetZ) / Scale));
                    // Luminance is clamped to 0..1 and then scaled to 0..65535, so 0.5 gives
                    // 32768.
                    writer.Write((ushort)Math.Round(Math.Max(0.0, Math.Min(1.0, a.Luminance)) * ushort.MaxValue));
                    // Bits 0–2 hold return number 1, and bits 3–5 hold the number of returns, 1: 1
                    // + 8 = 9.
                    writer.Write((byte)0x09);       // return 1 of 1
                    writer.Write((byte)0);          // classification: never classified
                    writer.Write((sbyte)0);         // scan angle rank
                    writer.Write((byte)0);          // user data
                    writer.Write((ushort)0);        // point source
                    // ×257 spreads 0..255 over 0..65535; 255 gives 65535, and 128 gives 32896.
                    writer.Write((ushort)(a.Color.R * 257));
                    writer.Write((ushort)(a.Color.G * 257));
                    writer.Write((ushort)(a.Color.B * 257));
                    written++;
                    // Progress fires only when the whole percent changes, at most 101 times.
                    int now = (int)(written * 100 / count);
                    if (now != percent)
                    {
                        percent = now;
                        progress?.Invoke(now);
                    }
                });
            }
            // False if the file was not created.
            return File.Exists(fileName);
        }

        private static void WriteHeader(BinaryWriter writer, uint count, double offsetX, double offsetY, double offsetZ,
            double minX, double maxX, double minY, double maxY, double minZ, double maxZ)
        {
            writer.Write(Encoding.ASCII.GetBytes("LASF"));
            writer.Write((ushort)0);                 // file source
            writer.Write((ushort)0);                 // global encoding
            writer.Write(new byte[16]);              // project id
            // Major 1, minor 2.
            writer.Write((byte)1);                   // version 1.2
            writer.Write((byte)2);
            writer.Write(Fixed("OTHER", 32));        // system identifier
            writer.Write(Fixed("GARTEBEX Data Converter", 32));
            var today = DateTime.Today;
            // The creation date is written as day of year, then year.
            writer.Write((ushort)today.DayOfYear);
            writer.Write((ushort)today.Year);
            writer.Write(HeaderSize);
            writer.Write((uint)HeaderSize);          // the points follow the header
            writer.Write((uint)0);                   // no variable length records
            writer.Write(PointFormat);
            writer.Write(PointRecordLength);
            writer.Write(count);
            writer.Write(count);                     // points by return: all first returns
            // Counts for returns 2 to 5 are all zero.
            for (int i = 1; i < 5; i++)
            {
                writer.Write((uint)0);
            }
            writer.Write(Scale); writer.Write(Scale); writer.Write(Scale);
            writer.Write(offsetX); writer.Write(offsetY); writer.Write(offsetZ);
            // LAS stores max before min for each axis.
            writer.Write(maxX); writer.Write(minX);
            writer.Write(maxY); writer.Write(minY);
            writer.Write(maxZ); writer.Write(minZ);
        }

        private static byte[] Fixed(string text, int length)
        {
            // Zero-padded. Longer text is cut at length, and characters outside ASCII become '?'.
            var bytes = new byte[length];
            var source = Encoding.ASCII.GetBytes(text);
            Array.Copy(source, bytes, Math.Min(source.Length, length));
            return bytes;
        }
    }
}
