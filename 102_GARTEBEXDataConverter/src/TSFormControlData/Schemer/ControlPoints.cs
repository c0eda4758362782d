/*
 * Collects the ControlPoint and BenchMark records that sit under one XML element, together with a
 * RefCRS text read from that element. SetXElement walks two child sequences in turn and builds one
 * child object per element. It reports progress through xmlProgressEvent with a running count over
 * both sequences. Parent must be set, normally through the three-argument SetXElement, before
 * GetCRS can look up the matching entry in the parent's CRSList. The two progress events are
 * stored in fields whose add and remove accessors update them without locks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using GARTEBEX.Data.Converter.RoadGm.Schemer;
using GARTEBEX.Data.Converter.TSFormControlData;
using GARTEBEX.Data.Converter.TSFormControlData.Schemer;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    public class ControlPoints : GARTEBEX.Data.Converter.TSFormControlData.Schemer.Schemer
    {
        /// <summary>
        /// Delegates are immutable, so += builds a new combined delegate. CompareExchange installs
        /// it only if the field still holds the value read, and the loop retries when another
        /// thread changed the field in between.
        /// </summary>
        public event DlgProgress XmlProgressEvent
        {
            add
            {
                DlgProgress originalValue;
                DlgProgress newValue;
                do
                {
                    originalValue = this.xmlProgressEvent;
                    newValue = originalValue;
                    newValue += value;
                }
                while (originalValue != System.Threading.Interlocked.CompareExchange(ref this.xmlProgressEvent, newValue, originalValue));
            }
            remove
            {
                DlgProgress originalValue;
                DlgProgress newValue;
                do
                {
                    originalValue = this.xmlProgressEvent;
                    newValue = originalValue;
                    newValue -= value;
                }
                while (originalValue != System.Threading.Interlocked.CompareExchange(ref this.xmlProgressEvent, newValue, originalValue));
            }
        }
        /// <summary>
        /// The constructor assigns this field directly, bypassing the compare-exchange loop in the
        /// accessors.
        /// </summary>
        DlgProgress xmlProgressEvent = null;
        /// <summary>
        /// Uses the same retry pattern as XmlProgressEvent, on its own field.
        /// </summary>
        public event DlgProgress CalcProgressEvent
        {
            add
            {
                DlgProgress originalValue;
                DlgProgress newValue;
                do
                {
                    originalValue = this.calcProgressEvent;
                    newValue = originalValue;
                    newValue += value;
                }
                while (originalValue != System.Threading.Interlocked.CompareExchange(ref this.calcProgressEvent, newValue, originalValue));
            }
            remove
            {
                DlgProgress originalValue;
                DlgProgress newValue;
                do
                {
                    originalValue = this.calcProgressEvent;
                    newValue = originalValue;
                    newValue -= value;
                }
                while (originalValue != System.Threading.Interlocked.CompareExchange(ref this.calcProgressEvent, newValue, originalValue));
            }
        }
        DlgProgress calcProgressEvent = null;
        public TSFormControlData Parent
        {
            get { return this.parent; }
            set { this.parent = value; }
        }
        TSFormControlData parent = null;

        public string RefCRS
        {
            get { return this.refCRS; }
            set { this.refCRS = value; }
        }
        String refCRS = null;

        public List<ControlPoint> ControlPointList
        {
            get { return this.controlPointList; }
            set { this.controlPointList = value; }
        }
        List<ControlPoint> controlPointList = null;

        public List<BenchMark> BenchMarkList
        {
            get { return this.benchMarkList; }
            set { this.benchMarkList = value; }
        }
        List<BenchMark> benchMarkList = null;
        /// <summary>
        /// The lists are created here so SetXElement can Add to them without a null check.
        /// </summary>
        public ControlPoints()
        {
            this.parent = null;
            this.xmlProgressEvent = null;
            this.calcProgressEvent = null;
            this.RefCRS = string.Empty;
            this.ControlPointList = new List<ControlPoint>();
            this.BenchMarkList = new List<BenchMark>();
        }

        /// <summary>
        /// Chains to the default constructor first, then stores both handlers straight into the
        /// fields.
        /// </summary>
        public ControlPoints(DlgProgress xmlProgressEvent, DlgProgress calcProgressEvent)
            : this()
        {
            this.xmlProgressEvent = xmlProgressEvent;
            this.calcProgressEvent = calcProgressEvent;
        }

        /// <summary>
        /// Sets Parent before loading, so GetCRS works afterwards.
        /// </summary>
        public bool SetXElement(XElement xElement, List<XNamespace> nSpaceList, TSFormControlData parent)
        {
            this.Parent = parent;
            return SetXElement(xElement, nSpaceList);
        }

        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                this.RefCRS = XmlAccesser.GetAttributeValStr(xElement, "");
                int count = 0, progressCnt = 1;
                // The total is the sum of both child sequences, so progress spans the two loops.
                // For example, 3 points and 2 bench marks give count 5 while progressCnt runs from
                // 1 to 5. Each sequence is enumerated once for counting and again for the loop.
                count = XmlAccesser.MoveElements(xElement, "", nSpaceList).Count() + XmlAccesser.MoveElements(xElement, "", nSpaceList).Count();
                foreach (var element in XmlAccesser.MoveElements(xElement, "", nSpaceList))
                {
                    // Raised before each item with its 1-based position. The null-conditional call
                    // skips the call when no handler is attached.
                    this.xmlProgressEvent?.Invoke("", progressCnt, count);
                    var point = new GARTEBEX.Data.Converter.TSFormControlData.Schemer.ControlPoint();
                    // The child's true or false result is not checked, so a point that failed to
                    // load is still added with whatever values it holds.
                    point.SetXElement(element, nSpaceList);
                    this.ControlPointList.Add(point);
                    progressCnt++;
                }

                // progressCnt carries on from where the first loop stopped, so the bench marks
                // continue the same running count.
                foreach (var element in XmlAccesser.MoveElements(xElement, "", nSpaceList))
                {
                    this.xmlProgressEvent?.Invoke("", progressCnt, count);
                    var benchmark = new GARTEBEX.Data.Converter.TSFormControlData.Schemer.BenchMark();
                    benchmark.SetXElement(element, nSpaceList);
                    this.BenchMarkList.Add(benchmark);
                    progressCnt++;
                }
                return true;
            }
            catch (Exception ex)
            { }
            // An exception leaves the items already added in the lists. The lists are never
            // cleared, so calling SetXElement again appends to them instead of replacing them.
            return false;
        }

        /// <summary>
        /// Throws when Parent is null. Otherwise List.Find returns the first CRS whose CRSName
        /// equals RefCRS by ordinal string equality, or null when none matches.
        /// </summary>
        public GARTEBEX.Data.Converter.RoadGm.Schemer.Schemer GetCRS()
        {
            if (this.Parent == null)
            {
                throw new InvalidOperationException("");
            }
            return this.Parent.CRSs.CRSList.Find(crs => crs.CRSName == this.RefCRS);
        }
    }
}
