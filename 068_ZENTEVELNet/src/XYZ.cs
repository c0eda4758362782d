/*
 * Holds three double coordinates as a serializable data contract.
 */
using System.Runtime.Serialization;

namespace ZENTEVEL.Net
{
    [DataContract()]
    public class XYZ
    {
        [DataMember()]
        public double X;

        [DataMember()]
        public double Y;

        [DataMember()]
        public double Z;

        /// <summary>
        /// Gives the origin, with 0 on each axis, which also matches the fields' default values.
        /// </summary>
        public XYZ()
        {
            X = 0;
            Y = 0;
            Z = 0;
        }

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
