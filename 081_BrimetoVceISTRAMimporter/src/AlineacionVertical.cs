/*
 * Holds one vertical alignment record as settable, unvalidated properties: horizontal distances Pk
 * and Lon, a radius, an elevation and a K factor.
 */
using Brimeto.Vce.Alignment.Parameters;

namespace Brimeto.Vce.ISTRAM.importer
{
    public class AlineacionVertical
    {
        private HorizontalDistance pk;
        private Distance radio;
        private Elevation cota;
        private KFactor kv;
        private HorizontalDistance lon;

        public HorizontalDistance Pk { get { return pk; } set { this.pk = value; } }
        public Distance Radio { get { return this.radio; } set { this.radio = value; } }
        public Elevation Cota { get { return this.cota; } set { this.cota = value; } }
        /// <summary>
        /// Kv and Radio are independent fields, so setting one leaves the other unchanged.
        /// </summary>
        public KFactor Kv { get { return this.kv; } set { this.kv = value; } }
        public HorizontalDistance Lon { get { return this.lon; } set { this.lon = value; } }
    }
}
