/*
 * Reads one version 4.0 cross-section element into its properties, then builds a BuildForm and an
 * ExistingBuildForm object for each matching child element and stores them in the two lists. Each
 * child gets a wrapper progress callback that reports its place among its siblings through
 * XmlProgressEvent, while CalcProgressEvent is handed through unchanged. Use the two-delegate
 * constructor before SetXElement, because the wrappers call XmlProgressEvent directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    internal class XSection : Schemer, IHasVersion
    {
        public event DlgProgress XmlProgressEvent;
        public event DlgProgress CalcProgressEvent;

        public string Version { get { return "4.0"; } }

        public string Name { get; set; }
        public double CumulativeDist { get; set; }
        public bool XSectChg { get; set; }
        public bool ControlSect { get; set; }
        public double DirectionAngle { get; set; }
        public string TargetPntID { get; set; }
        public List<BuildForm> BuildFormList { get; set; }
        public List<ExistingBuildForm> ExistingBuildFormList { get; set; }

        /// <summary>
        /// Starts with empty strings, zeroes and empty lists, and no progress handlers.
        /// </summary>
        public XSection()
        {
            Name = string.Empty;
            CumulativeDist = 0.0;
            XSectChg = false;
            ControlSect = false;
            DirectionAngle = 0.0;
            TargetPntID = string.Empty;
            BuildFormList = new List<BuildForm>();
            ExistingBuildFormList = new List<ExistingBuildForm>();
            XmlProgressEvent = null;
            CalcProgressEvent = null;
        }

        public XSection(DlgProgress dlgxml, DlgProgress dlgcalc)
            : this()
        {
            XmlProgressEvent = dlgxml;
            CalcProgressEvent = dlgcalc;
        }

        public override bool SetXElement(XElement xnSect, List<XNamespace> xnsCollect)
        {
            try
            {
                Name = XmlAccesser.GetAttributeValStr(xnSect, "Name");
                CumulativeDist = XmlAccesser.GetAttributeValDbl(xnSect, "CumulativeDist");
                XSectChg = XmlAccesser.GetAttributeValBool(xnSect, "XSectChg", false);
                ControlSect = XmlAccesser.GetAttributeValBool(xnSect, "ControlSect", false);
                TargetPntID = XmlAccesser.GetAttributeValStr(xnSect, "TargetPntID");
                DirectionAngle = XmlAccesser.GetAttributeValAng(xnSect, "DirectionAngle");
                // The count is only for the "n of total" progress text; the elements are
                // enumerated again by the loop below.
                int numbuildform = XmlAccesser.MoveElements(xnSect, "BuildForm", xnsCollect).Count();
                int count1 = 1;
                foreach (XElement xnBf in XmlAccesser.MoveElements(xnSect, "BuildForm", xnsCollect))
                {

                    // The anonymous method captures count1 itself, not a copy, so the message
                    // shows its value when the child reports. For three BuildForms, progress
                    // raised while parsing shows 1 of 3, then 2 of 3, then 3 of 3.
                    BuildForm bf = new BuildForm(
                        delegate(string strMsg, int cur, int max)
                        {
                             
                            XmlProgressEvent(string.Format(Properties.Resources.MsgBuildFormCnt, count1, numbuildform), cur, max);
                        },
                        CalcProgressEvent);

                    bf.SetXElement(xnBf, xnsCollect);
                    // The cap stops the counter from passing the total, so after the third of
                    // three it stays at 3.
                    if (count1 < numbuildform)
                        count1++;
                    BuildFormList.Add(bf);
                }


                // Restarts the shared counter so existing-form messages begin at 1 of their own
                // total.
                count1 = 1;
                int numexbuildform = XmlAccesser.MoveElements(xnSect, "ExistingBuildForm", xnsCollect).Count();
                foreach (XElement xnExBf in XmlAccesser.MoveElements(xnSect, "ExistingBuildForm", xnsCollect))
                {
                    ExistingBuildForm exbf = new ExistingBuildForm(
                        delegate(string strMsg, int cur, int max)
                        {
                            XmlProgressEvent(string.Format(Properties.Resources.MsgExistingBuildFormCnt, count1, numexbuildform), cur, max);
                        },
                        CalcProgressEvent);           

                    exbf.SetXElement(xnExBf, xnsCollect);
                    if (count1 < numexbuildform)
                        count1++;
                    ExistingBuildFormList.Add(exbf);
                }

                return true;
            }
            catch (Exception)
            {
                /// nothing to do
            }

            // Reached when any attribute read or child parse throws; values and list entries set
            // before the failure are kept.
            return false;
        }
    }
}
