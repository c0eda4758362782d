/*
 * Plain data holder for one PNG file name, three Point3D values and two doubles, with no behavior.
 */
using System;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.Data.Converter.CrackDWG
{
    public class OrthoData
    {
        public string PngFileName;

        public Point3D draw0;

        public Point3D URcut;
        public Point3D LLcut;

        public double Cut2pixW;
        public double Cut2pixH;
    }
}
