/*
 * Reads an IS_SIDE attribute and turns each CLASS_SPVI_PNT child element into an SPVIPnt appended
 * to SPVIPntList, returning false if any step throws.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    public class CPVI : Schemer
    {
        private string isSide;
        private List<SPVIPnt> spviPntList;
        public string IsSide { get { return isSide; } set { isSide = value; } }
        public List<SPVIPnt> SPVIPntList { get { return spviPntList; } set { spviPntList = value; } }
        public CPVI()
        {
            IsSide = string.Empty;
            SPVIPntList = new List<SPVIPnt>();
        }
        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                IsSide = XmlAccesser.GetAttributeValStr(xElement, "IS_SIDE");
                // Points are appended in document order. The result of each point's SetXElement is
                // not checked, so every child yields an entry, and a second call adds to the
                // existing list.
                foreach (XElement ev in XmlAccesser.MoveElements(xElement, "CLASS_SPVI_PNT", nSpaceList))
                {
                    SPVIPnt tmp = new SPVIPnt();
                    tmp.SetXElement(ev, nSpaceList);
                    SPVIPntList.Add(tmp);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
