/*
 * Builds one entry from XML in two steps. The XElement constructor picks PviType from the
 * element's "type" attribute, and SetXElement then fills the station number, added distance,
 * elevation, the two c_width values and the cumulative distance from named attributes. The
 * constructor doesn't call SetXElement, so callers need both calls to get a complete object.
 * SetXElement returns false on any exception, which can leave some properties updated and the rest
 * at their earlier values.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    public class PVI : Schemer
    {
        /// <summary>
        /// This default type is also kept when the "type" attribute matches none of the three
        /// strings checked in the XElement constructor.
        /// </summary>
        private ePviType eType = ePviType.POT_STA;
        public ePviType PviType
        {
            get
            {
                return this.eType;
            }
            set
            {
                this.eType = value;
            }
        }
        private int nStationNO = 0;
        public int StationNO
        {
            get
            {
                return this.nStationNO;
            }
            set
            {
                this.nStationNO = value;
            }
        }
        private double dbAddDist = 0.0;
        public double AddDist
        {
            get
            {
                return this.dbAddDist;
            }
            set
            {
                this.dbAddDist = value;
            }
        }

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


        private double dbVCL = 0.0;
        public double VCL
        {
            get
            {
                return this.dbVCL;
            }
            set
            {
                this.dbVCL = value;
            }
        }

        private double dbVCR = 0.0;
        public double VCR
        {
            get
            {
                return this.dbVCR;
            }
            set
            {
                this.dbVCR = value;
            }
        }

        public PVI()
            : base()
        { 
        }
        /// <summary>
        /// Compares the attribute string with three exact literals that include the "Road:" prefix.
        /// The checks are separate ifs, but at most one can match, so their order doesn't change
        /// the result. For example, "Road:CircularCurvePVI" gives POT_CIRC, while
        /// "CircularCurvePVI" keeps POT_STA.
        /// </summary>
        public PVI(XElement xElement)
            : this()
        {
            string strXsiType = XmlAccesser.GetAttributeValStr(xElement, "type");
            if ("Road:BeginPointStationPVI".Equals(strXsiType) == true)
            {
                this.PviType = ePviType.POT_STA;
            }
            if ("Road:CircularCurvePVI".Equals(strXsiType) == true)
            {
                this.PviType = ePviType.POT_CIRC;
            }
            if ("Road:VerticalIntersectionPVI".Equals(strXsiType) == true)
            {
                this.PviType = ePviType.POT_PVI;
            }
        }

        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                // "sta" is read as an integer and the other five attributes as doubles;
                // "c_width_r" fills VCR and "c_width_l" fills VCL.
                this.StationNO = XmlAccesser.GetAttributeValInt(xElement, "sta");
                this.AddDist = XmlAccesser.GetAttributeValDbl(xElement, "addd");
                this.E = XmlAccesser.GetAttributeValDbl(xElement, "elev");
                this.VCR = XmlAccesser.GetAttributeValDbl(xElement, "c_width_r");
                this.VCL = XmlAccesser.GetAttributeValDbl(xElement, "c_width_l");
                this.CumulativeDist = XmlAccesser.GetAttributeValDbl(xElement, "n_cldist");

                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
    }
}
