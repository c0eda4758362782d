/*
 * Holds one record read from the attributes of an XML element: a before and an after station
 * string, each paired with an additive distance, plus a cumulative distance. SetXElement fills all
 * five values in one pass and reports success as a boolean instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    public class Brake : Schemer
    {
        private string beforeStationNo;
        private double beforeAddDist;
        private double cumulativeDist;
        private string afterStationNo;
        private double afterAddDist;
        public string BeforeStationNO { get { return beforeStationNo; } set { beforeStationNo = value; } }
        public double BeforeAddDist { get { return beforeAddDist; } set { beforeAddDist = value; } }
        public double CumulativeDist { get { return cumulativeDist; } set { cumulativeDist = value; } }
        public string AfterStationNO { get { return afterStationNo; } set { afterStationNo = value; } }
        public double AfterAddDist { get { return afterAddDist; } set { afterAddDist = value; } }
        /// <summary>
        /// Defaults are empty strings and zero distances, so a Brake that was never filled still
        /// has non-null station strings.
        /// </summary>
        public Brake()
        {
            BeforeStationNO = string.Empty;
            BeforeAddDist = 0.0;
            CumulativeDist = 0.0;
            AfterStationNO = string.Empty;
            AfterAddDist = 0.0;
        }
        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                BeforeStationNO = XmlAccesser.GetAttributeValStr(xElement, "BFR_STA");
                AfterAddDist = XmlAccesser.GetAttributeValDbl(xElement, "AFT_ADD");
                CumulativeDist = XmlAccesser.GetAttributeValDbl(xElement, "ACM_DIST");
                BeforeAddDist = XmlAccesser.GetAttributeValDbl(xElement, "BFR_ADD");
                AfterStationNO = XmlAccesser.GetAttributeValStr(xElement, "AFT_STA");
                return true;
            }
            catch (Exception)
            {
                // If one attribute read throws, properties assigned earlier in this method keep
                // their new values while later ones keep their previous values.
                return false;
            }
        }
    }
}
