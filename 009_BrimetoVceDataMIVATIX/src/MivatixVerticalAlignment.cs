/*
 * Holds one vertical alignment entry, made of a section value with its elevation and radius, which
 * is set only through the constructor and formatted for display.
 */
using Brimeto.Vce.Alignment.Parameters;

namespace Brimeto.Vce.Data.MIVATIX
{
    public class MivatixVerticalAlignment
    {
        public MivatixVerticalAlignment(double section, double elevation, double radius)
        {
            this.Section = section;
            this.Elevation = elevation;
            this.Radius = radius;
        }

        public double Section { get; private set; }
        public double Elevation { get; private set; }
        public double Radius { get; private set; }



        public override string ToString()
        {
            // The Section value is printed under the label "Station".
            return string.Format("Station: {0}, Elevation: {1}, Radius {2} ", Section, Elevation, Radius);
        }
    }
}
