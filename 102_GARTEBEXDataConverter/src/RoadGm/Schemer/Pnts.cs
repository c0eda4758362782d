/*
 * Holds a named point read from XML attributes: "name" goes into Name, "X", "Y" and "E" into the
 * three coordinates, and "remark" into Note. SetXElement makes the five reads in that order and
 * returns true when all of them finish. An exception stops the sequence and returns false, leaving
 * the earlier fields set. Pnts_Intermediated extends this class and runs this method first.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    public class Pnts : Schemer
    {
        private string strName = string.Empty;
        public string Name
        {
            get
            {
                return this.strName;
            }
            set
            {
                this.strName = value;
            }
        }

        private double dbX = 0.0;
        public double X
        {
            get
            {
                return this.dbX;
            }
            set
            {
                this.dbX = value;
            }
        }

        private double dbY = 0.0;
        public double Y
        {
            get
            {
                return this.dbY;
            }
            set
            {
                this.dbY = value;
            }
        }

        private double dbE = 0.0;
        public double E
        {
            get
            {
                return this.dbE;
            }
            set
            {
                this.dbE = value;
            }
        }

        private string strNote = string.Empty;
        public string Note
        {
            get
            {
                return this.strNote;
            }
            set
            {
                this.strNote = value;
            }
        }

        /// <summary>
        /// Reassigns the same defaults the field initializers give, so a new point has empty
        /// strings rather than null and zero coordinates.
        /// </summary>
        public Pnts()
            : base()
        {
            this.Name = string.Empty;
            this.X = 0.0;
            this.Y = 0.0;
            this.E = 0.0;
            this.Note = string.Empty;
        }

        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                this.Name = XmlAccesser.GetAttributeValStr(xElement, "name");
                this.X = XmlAccesser.GetAttributeValDbl(xElement, "X");
                this.Y = XmlAccesser.GetAttributeValDbl(xElement, "Y");
                this.E = XmlAccesser.GetAttributeValDbl(xElement, "E");
                // The "remark" attribute is stored in Note and is the last read, so a failure on
                // any earlier attribute leaves Note as it was.
                this.Note = XmlAccesser.GetAttributeValStr(xElement, "remark");

                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
    }
}
