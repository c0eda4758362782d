// Stand-in for Brimeto.Vce.Data.RawData.IPointCloudReader of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>Reads the points of a point-cloud file in chunks.</summary>
    public interface IPointCloudReader
    {
        bool GetPointCloudReader(string fileName, bool readOnly);
        Point3D Offset { get; }
        Point3D MinPoint { get; }
        Point3D MaxPoint { get; }
        long GetNumberOfPoints { get; }
        long GetCurrentPointCount { get; }
        /// <summary>Fills the arrays with the next selected and visible points (coordinates as x, y, z; intensity and colour 0..1, NaN where the file has none); returns how many, 0 at the end.</summary>
        int GetSelectedPointsWithIntensityColor(int density, int percent, BitArray selected, BitArray visible, ref float[] coordinates, ref float[] intensities, ref float[] reds, ref float[] greens, ref float[] blues);
        int GetSelectedPointsWithIntensityColor(int density, PointCloudParticipation participation, BitArray selected, BitArray visible, ref float[] coordinates, ref float[] intensities, ref float[] reds, ref float[] greens, ref float[] blues);
        void Close();
    }
}
