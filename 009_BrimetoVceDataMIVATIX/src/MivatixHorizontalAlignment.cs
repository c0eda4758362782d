using Brimeto.Vce.Geometry;


namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    ///  horizontal alignment object for Mivatix.
    /// </summary>
    public class MivatixHorizontalAlignment
    {
        double dTo;
        double dfrom;
        double radiusFrom;
        double radiusTo;
        double clotoidParam;
        Point3D stp;
        Point3D slp;
        double offsetFrom;
        double offsetTo;
        double elementno;

        /// <summary>
        /// constructor to horizontal alignment object.
        /// </summary>
        public MivatixHorizontalAlignment(double elementNumber, double sectionStart, double radiusFrom, double radiusTo, double ClotoidParam, Point3D stp, Point3D slp, double offsetFrom, double offsetTo, double sectionEnd)
        {
            this.ElementNo = elementNumber;
            this.Dfrom = sectionStart;
            this.RadiusFrom = radiusFrom;
            this.RadiusTo = radiusTo;
            this.ClotoidParam = ClotoidParam;
            this.Stp = stp;
            this.Slp = slp;
            this.OffsetFrom = offsetFrom;
            this.OffsetTo = offsetTo;
            this.DTo = sectionEnd;
        }

        /// <summary>
        /// gets the ElementNo for the alignment.
        /// </summary>
        public double ElementNo
        {
            get { return elementno; }
            private set { elementno = value; }
        }
        /// <summary>
        /// gets the  the section start for the alignment.
        /// </summary>
        public double Dfrom
        {
            get { return dfrom; }
            private set { dfrom = value; }
        }

        /// <summary>
        /// gets the  the section end for the alignment.
        /// </summary>
        public double DTo
        {
            get { return dTo; }
            private set { dTo = value; }
        }
        /// <summary>
        /// gets the radius of the horizontal alignment.
        /// </summary>
        public double RadiusFrom
        {
            get { return radiusFrom; }
            private set { radiusFrom = value; }
        }
        /// <summary>
        /// gets the radiusto  for the alignment.
        /// </summary>
        public double RadiusTo
        {
            get { return radiusTo; }
            private set { radiusTo = value; }
        }
        /// <summary>
        /// gets clothoid parameter for the alignment.
        /// </summary>
        public double ClotoidParam
        {
            get { return clotoidParam; }
            private set { clotoidParam = value; }
        }
        /// <summary>
        /// gets  the the start tangential point.
        /// </summary>
        public Point3D Stp
        {
            get { return stp; }
            private set { stp = value; }
        }
        /// <summary>
        /// gets the slp for the alignment start
        /// </summary>
        public Point3D Slp
        {
            get { return slp; }
            private set { slp = value; }
        }
        /// <summary>
        /// gets the offset from for the alignment.
        /// </summary>
        public double OffsetFrom
        {
            get { return offsetFrom; }
            private set { offsetFrom = value; }
        }
        /// <summary>
        /// gets the offset to  for the alignment.
        /// </summary>
        public double OffsetTo
        {
            get { return offsetTo; }
            private set { offsetTo = value; }
        }

        /// <summary>
        /// concatenation of all the properties of the section.
        /// </summary>

        public override string ToString()
        {
            return string.Format
            ("{0,10:F3}{1,10:F3}{2,10:F3}{3,10:F3}{4,10:F3}{5,10:F3}{6,10:F3}{7,10:F3}{8,10:F3}{9,10:F3}{10,10:F3}",
            ElementNo, Dfrom, RadiusFrom, RadiusTo, ClotoidParam, Stp.X, Stp.Y, Slp.X, Slp.Y, OffsetFrom, OffsetTo);
        }


        /// <summary>
        /// To check if the alignment is a clothoid or not.
        /// </summary>
        public bool IsClothoid
        {
            get
            {
                return ClotoidParam != 0 ? true :
                RadiusFrom != 0 ? true :
                RadiusTo != 0 ? true : false;
            }
        }
    }
}
