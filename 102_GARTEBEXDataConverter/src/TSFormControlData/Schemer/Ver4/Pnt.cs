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

        private string bi;

        public string Group
        {
            get { return bi; }
            set { bi = value; }
        }
        private string av;
        public string PntName
        {
            get { return av; }
            set { av = value; }
        }
        private DateTime az;
        public DateTime TimeStamp
        {
            get { return az; }
            set { az = value; }
        }
        private string q;
        public new string Desc
        {
            get { return q; }
            set { q = value; }
        }
        private Point3D bf;
        public new Point3D Value
        {
            get { return bf; }
            set { bf = value; }
        }

        public Pnt()
            : base()
        {
            Group = string.Empty;
            PntName = string.Empty;
            Desc = string.Empty;
            TimeStamp = new DateTime();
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
                point = default(Point3D);
                valArray = xe.Value.Split(' ');
                for (j = 0; j < valArray.Length; ++j)
                {
                    string val = valArray[j];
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
                return false;
            }
        }
    }
}
