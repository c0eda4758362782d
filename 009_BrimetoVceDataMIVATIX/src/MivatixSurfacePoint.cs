using System.Globalization;


namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// object to hold the surface point
    /// </summary>
    public class MivatixSurfacePoint
    {
        /// <summary>
        /// distance of the surface from the alignment.
        /// </summary>
        private double dDistance;
        /// <summary>
        /// elevationdifference of the surface from ALignment
        /// </summary>
        private double dElevDiff;
        /// <summary>
        /// name of the surface
        /// </summary>
        private string dName;
        /// <summary>
        /// number format.
        /// </summary>
        protected readonly NumberFormatInfo nf = new NumberFormatInfo() { CurrencyDecimalSeparator = "." };
        /// <summary>
        /// constructor
        /// </summary>
        public MivatixSurfacePoint(double dDistance, double dElevDiff, string dName)
        {
            this.DDistance = dDistance;
            this.DElevDiff = dElevDiff;
            this.DName = dName;
        }

        /// <summary>
        /// gets the distance of the surface point from the alignment
        /// </summary>
        public double DDistance
        {
            get { return dDistance; }
            set { dDistance = value; }
        }
        /// <summary>
        /// gets the elevation diff of the various surface point from the alignment
        /// </summary>
        public double DElevDiff
        {
            get { return dElevDiff; }
            set { dElevDiff = value; }
        }
        /// <summary>
        /// gets the name for this surface point.
        /// </summary>
        public string DName
        {
            get { return dName; }
            set { dName = value; }
        }

        /// <summary>
        /// concatenation of properties: distance elevdiff
        /// </summary>
        public override string ToString()
        {
            return DDistance.ToString("F3", nf) + "   " + DElevDiff.ToString("F3", nf);
        }

    }
}
