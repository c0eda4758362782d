/*
 * Models one record of a name, three double values X, Y and E, a class text and a note. It is
 * built empty and then loaded from one XML element by overriding the base Schemer's SetXElement.
 * ControlPoints creates one instance per matching child element and adds it to its list, so these
 * objects reach callers through that collection.
 */
using System;
using System.Collections.Generic;
using GARTEBEX.Data.Converter.RoadGm.Schemer;
using GARTEBEX.Data.Converter.TSFormControlData.Schemer;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    public class ControlPoint : GARTEBEX.Data.Converter.TSFormControlData.Schemer.Schemer
    {
        String name = null;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        double x = 0;
        public double X
        {
            get { return this.x; }
            set { this.x = value; }
        }

        double y = 0;
        public double Y
        {
            get { return this.y; }
            set { this.y = value; }
        }

        double e = 0;
        public double E
        {
            get { return this.e; }
            set { this.e = value; }
        }

        String cls = null;
        public string Class
        {
            get { return this.cls; }
            set { this.cls = value; }
        }

        String note = null;
        public string Note
        {
            get { return this.note; }
            set { this.note = value; }
        }

        /// <summary>
        /// Sets empty strings over the null field initialisers, so a point that was never loaded
        /// still reports "" for Name, Class and Note, and zero for the numbers.
        /// </summary>
        public ControlPoint()
        {
            this.Name = string.Empty;
            this.X = 0;
            this.Y = 0;
            this.E = 0;
            this.Class = string.Empty;
            this.Note = string.Empty;
        }

        /// <summary>
        /// Assigns the six properties one after another from attributes of xElement, reading text
        /// with GetAttributeValStr and numbers with GetAttributeValDbl. The namespace list is
        /// accepted for the override but not consulted.
        /// </summary>
        public override bool SetXElement(System.Xml.Linq.XElement xElement, List<System.Xml.Linq.XNamespace> nSpaceList)
        {
            try
            {
                this.Name = XmlAccesser.GetAttributeValStr(xElement, "");
                this.Note = XmlAccesser.GetAttributeValStr(xElement, "");
                this.Y = XmlAccesser.GetAttributeValDbl(xElement, "");
                this.E = XmlAccesser.GetAttributeValDbl(xElement, "");
                this.Class = XmlAccesser.GetAttributeValStr(xElement, "");
                this.X = XmlAccesser.GetAttributeValDbl(xElement, "");

                return true;
            }
            catch (Exception ex)
            { }
            // Reached only when a read throws. Earlier assignments stay in place, so the caller
            // may hold a point that is only partly loaded.
            return false;

        }
    }
}
