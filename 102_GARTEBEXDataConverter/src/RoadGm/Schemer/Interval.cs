/*
 * Reads two numeric attributes of an XML element, "main" into Main and "sub" into Sub, both of
 * which start at 0.0. SetXElement returns true once both reads finish and false if either read
 * throws.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    public class Interval : Schemer
    {
        private double dbMainVal = 0.0;
        public double Main
        {
            get
            {
                return this.dbMainVal;
            }
            set
            {
                this.dbMainVal = value;
            }
        }

        private double dbSubVal = 0.0;
        public double Sub
        {
            get
            {
                return this.dbSubVal;
            }
            set
            {
                this.dbSubVal = value;
            }
        }

        public Interval()
            : base()
        {
            this.Main = 0.0;
            this.Sub = 0.0;
        }

        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                // Main is assigned first, so an exception on "sub" leaves Main with its new value
                // and Sub with its earlier one.
                this.Main = XmlAccesser.GetAttributeValDbl(xElement, "main");
                this.Sub = XmlAccesser.GetAttributeValDbl(xElement, "sub");
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
    }
}
