// Stand-in for Brimeto.Vce.Graphics.IElevationColorPalette of the host application's SDK: the elevation bands and colours a surface is painted with.
using System.Drawing;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Graphics
{
    public interface IElevationColorPalette
    {
        double[] ElevationDisplayBands { get; }
        Color[] ElevationDisplayColors { get; }
        bool ElevationDisplaySmooth { get; }
        void SetElevationDisplayBands(bool elevationDisplaySmooth, double[] elevationDisplayBands, Color[] elevationDisplayColors);
        bool GetAreasByElevation(double[] min, double[] max, double[] area);
        void GetLimits(out Point3D min, out Point3D max);
        int TransparencyPercentage { get; }
        string Name { get; }
        bool IsDifferenceModel { get; }
    }
}
