/*
 * Pairs a cut volume with the earthen material it was cut from; both are fixed at construction and
 * exposed read-only.
 */
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Utilities;

namespace Takeoff.Reports
{
    public class Strata
    {
        private double _cutVolume;
        private EarthenMaterial _material;
        /// <summary>
        /// Stores both arguments as given, so a null material or any volume value passes through
        /// unchanged.
        /// </summary>
        public Strata(double CutVolume, EarthenMaterial Material)
        {
            _material = Material;
            _cutVolume = CutVolume;
        }
        public double CutVolume
        {
            get { return _cutVolume; }
        }

        public EarthenMaterial Material
        {
            get { return _material; }
        }
    }
}
