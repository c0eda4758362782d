/*
 * Reads one point XML element. Its attributes give the group, point name, timestamp and
 * description, and its text content gives the coordinates of a Point3D. SetXElement reports
 * success as a bool and does not let parse errors escape.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    class Pnt : GARTEBEX.Data.Converter.TSFormControlData.Schemer.Pnt, IHasVersion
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

        private string _group;

        public string Group
        {
            get { return _group; }
            set { _group = value; }
        }
        private string _pntName;
        public string PntName
        {
            get { return _pntName; }
            set { _pntName = value; }
        }
        private DateTime _timeStamp;
        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }
        private string _desc;
        /// <summary>
        /// Hides the base Desc with new, so code holding this object through a base-class reference
        /// reads the base property instead of this one.
        /// </summary>
        public new string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private Point3D _value;
        public new Point3D Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public Pnt()
            : base()
        {
            Group = string.Empty;
            PntName = string.Empty;
            Desc = string.Empty;
            TimeStamp = new DateTime();
            // Stays Undefined until SetXElement succeeds, because Value is assigned only after all
            // coordinates parse.
            Value = Point3D.Undefined;
        }

        public Pnt(DlgProgress XmlProgressEvent, DlgProgress CalcProgressEvent)
            : this()
        {
            this.XmlProgressEvent = XmlProgressEvent;
            this.CalcProgressEvent = CalcProgressEvent;
        }


        public override bool SetXElement(XElement xe, List<XNamespace> nsList)
        {
            try
            {
                Group = XmlAccesser.GetAttributeValStr(xe, Csts.Group);
                int i;
                Point3D point;
                string[] valArray;
                int j;
                PntName = XmlAccesser.GetAttributeValStr(xe, Csts.PntName);
                TimeStamp = XmlAccesser.GetAttributeValDate(xe, Csts.TimeStamp);
                Desc = XmlAccesser.GetAttributeValStr(xe, Csts.Desc);
                i = 0;
                // Starts as default, not Undefined. If the text has fewer than three numbers, the
                // missing coordinates keep the default value: "4 5" gives X=4 and Y=5, and Z stays
                // at its default.
                point = default(Point3D);
                valArray = xe.Value.Split(' ');
                for (j = 0; j < valArray.Length; ++j)
                {
                    string val = valArray[j];
                    // i counts tokens in step with j. Tokens after the third match no case and are
                    // ignored, so "1.5 2 3 9" gives X=1.5, Y=2, Z=3.
                    switch (i++)
                    {
                        case 0:
                            point.X = Convert.ToDouble(val);
                            break;
                        case 1:
                            point.Y = Convert.ToDouble(val);
                            break;
                        case 2:
                            point.Z = Convert.ToDouble(val);
                            break;
                    }
                }
                Value = point;
                return true;
            }
            catch (Exception)
            {
                // Attributes read before the failure keep their new values, while Value keeps what
                // it had before.
                return false;
            }
        }
    }
}
