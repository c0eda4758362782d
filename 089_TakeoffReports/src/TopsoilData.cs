/*
 * Holds topsoil removal and replacement quantities, each recorded as a volume and an area, in four
 * independently settable values.
 */
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Data.Construction.Materials;

namespace Takeoff.Reports
{
    public class TopsoilData
    {
        private double _removalVolume;
        private double _removalArea;
        private double _replacementVolume;
        private double _replacementArea;
        /// <summary>
        /// All four values start at the default 0.0 until a caller sets them; nothing ties a volume
        /// to its matching area.
        /// </summary>
        public TopsoilData()
        { }
        public double TopsoilRemovalVolume
        {
            get { return _removalVolume; }
            set { _removalVolume = value; }
        }
        public double TopsoilRemovalArea
        {
            get { return _removalArea; }
            set { _removalArea = value; }
        }
        /// <summary>
        /// Each setter stores the value as given with no range check, so a negative or NaN value is
        /// kept.
        /// </summary>
        public double TopsoilReplacementVolume
        {
            get { return _replacementVolume; }
            set { _replacementVolume = value; }
        }
        public double TopsoilReplacementArea
        {
            get { return _replacementArea; }
            set { _replacementArea = value; }
        }
    }

}
