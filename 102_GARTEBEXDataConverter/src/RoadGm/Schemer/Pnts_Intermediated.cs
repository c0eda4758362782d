/*
 * Extends Pnts with a cumulative distance and a tangent direction angle. SetXElement first runs
 * the inherited Pnts reads for name, coordinates and remark. It then reads "cumulativeDist" as a
 * double and "tangentDirectionAngle" through the angle reader, and returns false if either added
 * read throws.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
   public class Pnts_Intermediated : Pnts
   {
        private double dbCumulativeDist = 0;
        public double CumulativeDist
        {
            get
            {
                return this.dbCumulativeDist;
            }
            set
            {
                this.dbCumulativeDist = value;
            }
        }

        private double dbTangentDirectionAngle = 0.0;
        public double TangentDirectionAngle
        {
            get
            {
                return this.dbTangentDirectionAngle;
            }
            set
            {
                this.dbTangentDirectionAngle = value;
            }
        }

        public Pnts_Intermediated()
            : base()
        {
            this.CumulativeDist = 0.0;
            this.TangentDirectionAngle = 0.0;
        }

        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {

            try
            {
                // Runs the inherited reads on the same element, so the shared point fields are
                // filled before the two added ones.
                base.SetXElement(xElement, nSpaceList);
                this.CumulativeDist = XmlAccesser.GetAttributeValDbl(xElement, "cumulativeDist");
                // Uses GetAttributeValAng, a different reader from the GetAttributeValDbl used for
                // the distance.
                this.TangentDirectionAngle = XmlAccesser.GetAttributeValAng(xElement, "tangentDirectionAngle");


                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
   }
}
