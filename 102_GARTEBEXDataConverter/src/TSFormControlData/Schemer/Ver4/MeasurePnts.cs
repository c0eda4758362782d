/*
 * Reads a measure-points XML element into this object. Its attributes become properties, and each
 * MeasurePnt child element becomes a MeasurePnt appended to MeasurePntList. The two progress
 * delegates given to the constructor are passed on to every child. The XML one is wrapped so that
 * each child's reports carry its position in the list. The returned bool tells whether the whole
 * parse finished without an exception.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using Brimeto.Vce.Core;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    class MeasurePnts : GARTEBEX.Data.Converter.TSFormControlData.Schemer.MeasurePnts, IHasVersion
    {
        public event DlgProgress XmlProgressEvent;
        public event DlgProgress CalcProgressEvent;

        public string Version
        {
            get
            {
                return Strings.Version_4_0_0_0;
            }
        }
        private string _operator;
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }
        private List<MeasurePnt> _measurePntList;
        public List<MeasurePnt> MeasurePntList
        {
            get
            {
                return _measurePntList;
            }
            set
            {
                _measurePntList = value;
            }
        }

        public MeasurePnts()
            : base()
        {
            Operator = string.Empty;
            // Starts empty. SetXElement appends to it and never clears it, so a second call adds
            // its entries after those of the first call.
            MeasurePntList = new List<MeasurePnt>();
        }

        public MeasurePnts(DlgProgress XmlProgressEvent, DlgProgress CalcProgressEvent)
            : this()
        {
            this.XmlProgressEvent = XmlProgressEvent;
            this.CalcProgressEvent = CalcProgressEvent;
        }

        public override bool SetXElement(XElement xe, List<XNamespace> nsList)
        {
            try
            {
                Classification = XmlAccesser.GetAttributeValStr(xe, Csts.Classification);
                // The children are counted first so progress messages can show a total, then
                // enumerated again in the loop below.
                int mpCount = XmlAccesser.MoveElements(xe, Csts.MeasurePnt, nsList).Count<XElement>();
                int n;
                RefAlign = XmlAccesser.GetAttributeValStr(xe, Csts.RefAlign);
                Desc = XmlAccesser.GetAttributeValStr(xe, Csts.Desc);
                Operator = XmlAccesser.GetAttributeValStr(xe, Csts.Operator);
                n = 1;
                // The lambda captures the variable n, not its current value, so each report names
                // the child being parsed at that moment. With three children, reports from the
                // second read 2 of 3. The message text passed in by the child is dropped.
                DlgProgress progress = (str, cv, mv) => XmlProgressEvent(string.Format(Strings.Process, n, mpCount), cv, mv);
                foreach (XElement xElement in XmlAccesser.MoveElements(xe, Csts.MeasurePnt, nsList))
                {
                    MeasurePnt mp = new MeasurePnt(progress, CalcProgressEvent);
                    int j = n;
                    // The child's bool result is not checked, so a child that failed to parse is
                    // still added to the list.
                    mp.SetXElement(xElement, nsList);
                    MeasurePntList.Add(mp);
                    n = j + 1;
                }
                return true;
            }
            catch (Exception)
            {
                // Children added before the failure stay in MeasurePntList.
                return false;
            }
        }
    }
}
