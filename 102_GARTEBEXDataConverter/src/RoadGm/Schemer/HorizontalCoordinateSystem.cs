/*
 * Holds the text content of one XML element as a string. SetXElement copies XElement.Value, which
 * joins the text of all descendant nodes, into Value and returns true, while any exception, such
 * as a null element, returns false and leaves Value unchanged.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    public class HorizontalCoordinateSystem : Schemer
    {
        private string elementValue = string.Empty;
        public string Value
        {
            get
            {
                return this.elementValue;
            }
            set
            {
                this.elementValue = value;
            }
        }

        public HorizontalCoordinateSystem()
            : base()
        {
            this.Value = string.Empty;
        }

        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                this.Value = xElement.Value;
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
    }
}
