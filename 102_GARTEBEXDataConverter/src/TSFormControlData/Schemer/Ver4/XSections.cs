/*
 * Reads version-4 cross-section data from an XML element into a list of cross sections and a list
 * of form-control targets, then uses that data to set a normal cross slope on a profile's
 * superelevation. SetXElement must run first, since FixSuperelevationNormalSlope works only from
 * the XSectionList it fills. The two progress delegates kept in private fields, set by the second
 * constructor or by subscribing to the events, are handed to every child object built during
 * parsing. Both public methods catch any exception and report it as a false result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Brimeto.Vce.Alignment;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    internal class XSections : GARTEBEX.Data.Converter.TSFormControlData.Schemer.XSections, IHasVersion
    {
        #region Fields
        /// <summary>
        /// Progress callbacks passed on to each child built in SetXElement; either may be null.
        /// </summary>
        private DlgProgress xmlProgressEvent;
        private DlgProgress calcProgressEvent;
        private bool _Alignment = false;
        private string projectPhase = string.Empty;
        private List<XSection> xSectionList;
        private List<FormCtrlTarget> formCtrlTargetList;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The version.</value>
        public string Version
        {
            // Fixed version string this schema reader reports through IHasVersion.
            get => "15.50.21.0";
        }
        public bool Alignment { get => _Alignment; set => _Alignment = value; }
        public string ProjectPhase { get => projectPhase; set => projectPhase = value; }

        /// <summary>
        /// Gets or sets the list of data XSection.
        /// </summary>
        /// <value>The list of XSection.</value>
        public List<XSection> XSectionList { get => xSectionList; set => xSectionList = value; }
        public List<FormCtrlTarget> FormCtrlTargetList { get => formCtrlTargetList; set => formCtrlTargetList = value; }
        #endregion

        /// <summary>
        /// Hides the base event, so subscribers added through the base type land in the base field
        /// and are not the ones handed to children here.
        /// </summary>
        public new event DlgProgress XmlProgressEvent
        {
            // Retries Combine until CompareExchange finds the field unchanged since it was read,
            // so a concurrent add or remove is not lost.
            add { DlgProgress xmlProgressEvent_2; DlgProgress xmlProgressEvent_1 = this.xmlProgressEvent; do { xmlProgressEvent_2 = xmlProgressEvent_1; xmlProgressEvent_1 = System.Threading.Interlocked.CompareExchange(ref this.xmlProgressEvent, (DlgProgress)System.Delegate.Combine(xmlProgressEvent_2, value), xmlProgressEvent_1); } while (xmlProgressEvent_1 != xmlProgressEvent_2); }
            remove { DlgProgress xmlProgressEvent_2; DlgProgress xmlProgressEvent_1 = this.xmlProgressEvent; do { xmlProgressEvent_2 = xmlProgressEvent_1; xmlProgressEvent_1 = System.Threading.Interlocked.CompareExchange(ref this.xmlProgressEvent, (DlgProgress)System.Delegate.Remove(xmlProgressEvent_2, value), xmlProgressEvent_1); } while (xmlProgressEvent_1 != xmlProgressEvent_2); }
        }

        public new event DlgProgress CalcProgressEvent
        {
            add { DlgProgress calcProgressEvent_2; DlgProgress calcProgressEvent_1 = this.calcProgressEvent; do { calcProgressEvent_2 = calcProgressEvent_1; calcProgressEvent_1 = System.Threading.Interlocked.CompareExchange(ref this.calcProgressEvent, (DlgProgress)System.Delegate.Combine(calcProgressEvent_2, value), calcProgressEvent_1); } while (calcProgressEvent_1 != calcProgressEvent_2); }
            remove { DlgProgress calcProgressEvent_2; DlgProgress calcProgressEvent_1 = this.calcProgressEvent; do { calcProgressEvent_2 = calcProgressEvent_1; calcProgressEvent_1 = System.Threading.Interlocked.CompareExchange(ref this.calcProgressEvent, (DlgProgress)System.Delegate.Remove(calcProgressEvent_2, value), calcProgressEvent_1); } while (calcProgressEvent_1 != calcProgressEvent_2); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XSections"/> class.
        /// </summary>
        public XSections() : base()
        {
            Alignment = false;
            projectPhase = string.Empty;
            xSectionList = new List<XSection>();

            this.xmlProgressEvent = null;
            this.calcProgressEvent = null;
            formCtrlTargetList = new List<FormCtrlTarget>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XSections"/> class with progress callbacks.
        /// </summary>
        /// <param name="delegateSubXmlProgress"></param>
        /// <param name="delegateSubCalcProgress"></param>
        public XSections(Schemer.DlgProgress delegateSubXmlProgress, Schemer.DlgProgress delegateSubCalcProgress) : this()
        {
            // Runs after this(), so these delegates replace the nulls set there.
            this.xmlProgressEvent = delegateSubXmlProgress;
            this.calcProgressEvent = delegateSubCalcProgress;
        }

        /// <summary>
        /// Sets the x element.
        /// </summary>
        /// <param name="xElement">The x element.</param>
        /// <param name="listNamespace">The list namespace.</param>
        /// <returns>System.Boolean.</returns>
        public override bool SetXElement(XElement xElement, List<XNamespace> listNamespace)
        {
            // Any exception returns false, and items already added to the two lists stay there.
            try
            {
                // Mandatory
                RefAlign = XmlAccesser.GetAttributeValStr(xElement, "RefAlignment");
                RefVertical = XmlAccesser.GetAttributeValStr(xElement, "RefVertical");

                ProjectPhase = XmlAccesser.GetAttributeValStr(xElement, "ProjectPhase");
                Alignment = XmlAccesser.GetAttributeValBool(xElement, "Alignment", false);

                // Each XSection child gets both raw progress delegates and parses its own element.
                foreach (XElement xeSub in XmlAccesser.MoveElements(xElement, "XSection", listNamespace))
                {
                    XSection objSub = new XSection(this.xmlProgressEvent, this.calcProgressEvent);
                    objSub.SetXElement(xeSub, listNamespace);
                    XSectionList.Add(objSub);
                }

                int sectionNumber = 1;
                // The targets are counted in a separate pass before the loop so the progress text
                // can show a total, such as 2/5.
                int fctCount = XmlAccesser.MoveElements(xElement, "CSFormCtrlTarget", listNamespace).Count();
                foreach (XElement xe in XmlAccesser.MoveElements(xElement, "CSFormCtrlTarget", listNamespace))
                {
                    // The wrapper drops the incoming message and keeps the value and step;
                    // sectionNumber is incremented only after this target is parsed, so during its
                    // SetXElement it reads as the target's 1-based position.
                    DlgProgress myProgress = new DlgProgress((string progressString, int progressVal, int progressStep) => this.xmlProgressEvent($"- Reading Cube Files ... Section number {sectionNumber}/{fctCount} ...", progressVal, progressStep));
                    FormCtrlTarget formCtrlTargetConverted = new FormCtrlTarget(myProgress, this.calcProgressEvent);
                    // Passes this object so the target can read settings already loaded above,
                    // such as Alignment.
                    formCtrlTargetConverted.SetXElement(xe, listNamespace, this);
                    FormCtrlTargetList.Add(formCtrlTargetConverted);
                    sectionNumber++;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool FixSuperelevationNormalSlope(ref ProfileView profileView)
        {
            try
            {
                if (XSectionList != null && XSectionList.Count > 0)
                {
                    // ref allows the view to be swapped, though only its superelevation is read
                    // and changed here.
                    Superelevation superElevation = profileView.GetSuperelevation();
                    if (superElevation != null && superElevation.Count > 0)
                    {
                        double firstDistance = superElevation.First().ApproachRunoutStationDistance;

                        // Picks the last match in list order, not the one with the greatest
                        // distance: the cross section placed just before the first approach runout
                        // in a list sorted by distance.
                        XSection lastXSection = XSectionList.LastOrDefault(x => x.CumulativeDist < firstDistance);
                        if (lastXSection != null)
                        {
                            // Keeps forms whose first point is a left percent point, highest
                            // Val[1] first.
                            var listOfSuperPoint = lastXSection.BuildFormList.Where(x => x.ComposedPntList.First().Location == ComposedPnt.eLocationType.Left && x.ComposedPntList.First().DataType == ComposedPnt.eDataTypeType.Percent).OrderByDescending(x => x.ComposedPntList.First().Val[1]);

                            // First throws if no form matches; the catch turns that into false.
                            var highestPoint = listOfSuperPoint.First();

                            var leftCp = highestPoint.ComposedPntList.Where(x => x.Location == ComposedPnt.eLocationType.Left && x.ComponentType == ComposedPnt.eComponentTypeType.SuperElevAndWidening).First();

                            var rightCp = highestPoint.ComposedPntList.Where(x => x.Location == ComposedPnt.eLocationType.Right && x.ComponentType == ComposedPnt.eComponentTypeType.SuperElevAndWidening).First();

                            // Turns a point's slope into its angle from vertical in radians: π/2
                            // minus the slope's arctangent.
                            Func<ComposedPnt, double> transform = (cp) =>
                            {
                                switch (cp.DataType)
                                {
                                    case ComposedPnt.eDataTypeType.WidthHeight:
                                        return (Math.PI / 2.0) - Math.Atan(cp.Val[1] / Math.Abs(cp.Val[0]));
                                    case ComposedPnt.eDataTypeType.Percent:
                                        // 2 % gives π/2 − atan(0.02) ≈ 1.5708 − 0.0200 = 1.5508.
                                        return (Math.PI / 2.0) - Math.Atan2(cp.Val[1], 100.0);
                                    case ComposedPnt.eDataTypeType.Rate:
                                        // Val[0]/|Val[0]| is just its sign, so the slope is
                                        // ±1/Val[1]; Val[0] of zero yields NaN.
                                        return (Math.PI / 2.0) - Math.Atan(cp.Val[0] / (Math.Abs(cp.Val[0]) * cp.Val[1]));
                                    default:
                                        // Other data types yield a fixed 1 rather than an angle.
                                        return 1;
                                }
                            };
                            double left = transform(leftCp);
                            double right = transform(rightCp);

                            // Sides must agree within 0.02 rad: a left 2 % (1.5508) and a right
                            // width 3.5, height 0.07 (0.07/3.5 = 0.02, also 1.5508) pass.
                            if (!double.IsNaN(left) && !double.IsNaN(right) && Math.Abs(left - right) < 0.02)
                            {
                                // Stores the left side's angle from vertical, not the percent it
                                // came from.
                                superElevation.NormalCrossSlope = left;
                                return true;

                            }
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            // Reached when there are no cross sections, no superelevation entries, or no section
            // before the first runout.
            return false;
        }
    }

}
