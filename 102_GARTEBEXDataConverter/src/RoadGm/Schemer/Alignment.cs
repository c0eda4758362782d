/*
 * Builds an alignment from an XML element. It reads the NAME, REF_CRS and NOTE attributes, parses
 * the CLASS_HORIZ child into Horizontal, and turns each CLASS_VERT child into a new Vertical that
 * is appended to VerticalList. Two progress delegates, one for XML reading and one for
 * calculation, are passed down to the Horizontal and to every Vertical, so child parsing reports
 * through this object's subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    public class Alignment : Schemer
    {
        private DlgProgress xmlProgress;
        private DlgProgress calcProgress;
        /// <summary>
        /// Add and remove lock on this instance, so subscribers can change from several threads
        /// without losing part of the combined delegate.
        /// </summary>
        public event DlgProgress XmlProgressEvent
        {
            add{ lock (this) xmlProgress += value; }
            remove{ lock (this) xmlProgress -= value; }
        }
        public event DlgProgress CalcProgressEvent
        {
            add{ lock (this) calcProgress += value; }
            remove{ lock (this) calcProgress -= value; }
        }
        private string name;
        private string refCrs;

        private string note;
        public string Name { get { return name; } set { name = value; } }
        public string RefCRS { get { return refCrs; } set { refCrs = value; } }

        public string Note { get { return note; } set { note = value; } }
        private Horizontal horizontal;
        private List<Vertical> verticalList;
        public Horizontal Horizontal { get { return horizontal; } set { horizontal = value; } }
        public List<Vertical> VerticalList { get { return verticalList; } set { verticalList = value; } }
        public Alignment()
        {
            Name = string.Empty;
            RefCRS = string.Empty;
            Horizontal = new Horizontal();
            VerticalList = new List<Vertical>();
            Note = string.Empty;
            xmlProgress = null;
            calcProgress = null;
        }

        /// <summary>
        /// Runs the parameterless constructor first, then replaces the default Horizontal with one
        /// that carries the same two handlers.
        /// </summary>
        public Alignment(DlgProgress xmlProgressEvent, DlgProgress calcProgressEvent) : this()
        {
            Horizontal = new Horizontal(xmlProgressEvent, calcProgressEvent);
            xmlProgress = xmlProgressEvent;
            calcProgress = calcProgressEvent;
        }

        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                Name = XmlAccesser.GetAttributeValStr(xElement, "NAME");
                RefCRS = XmlAccesser.GetAttributeValStr(xElement, "REF_CRS");
                int n = 1;
                // The CLASS_VERT children are counted up front so the progress text can show a
                // total. With three verticals, the messages read 1 / 3, 2 / 3 and 3 / 3.
                int scVerticalCount = XmlAccesser.MoveElements(xElement, "CLASS_VERT", nSpaceList).Count();
                Note = XmlAccesser.GetAttributeValStr(xElement, "NOTE");
                Horizontal.SetXElement(XmlAccesser.MoveElement(xElement, "CLASS_HORIZ", nSpaceList), nSpaceList);
                DlgProgress verticalProgress = null;
                foreach (XElement ev in XmlAccesser.MoveElements(xElement, "CLASS_VERT", nSpaceList))
                {
                    int current = n;
                    if (verticalProgress == null)
                    {
                        // This delegate is built once and shared by every Vertical. It drops the
                        // child's own message and substitutes the counter text. It captures n
                        // itself, which still equals the current index while tmp.SetXElement runs,
                        // because n is advanced only afterwards.
                        verticalProgress = (message, value, max) => xmlProgress.Invoke(string.Format("Vertical Alignment 정보를 획득중입니다.. ({0} / {1})", n, scVerticalCount), value, max);
                    }
                    Vertical tmp = new Vertical(verticalProgress, calcProgress);
                    tmp.SetXElement(ev, nSpaceList);
                    VerticalList.Add(tmp);
                    n = current + 1;
                }
                return true;
            }
            catch (Exception)
            {
                // Values already assigned and verticals already appended stay in place when false
                // is returned.
                return false;
            }
        }
    }
}
