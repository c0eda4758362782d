/*
 * Holds one survey position read from an XML element: a name and a height taken from attributes,
 * plus a 3D point parsed from the element's text. SetXElement fills all three from the element and
 * reports success as a bool instead of throwing, so callers learn of bad input only from its
 * return value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    class SurveyPosition : Schemer, IHasVersion
    {
        private string pntName;
        private double setHeight;
        private Point3D value;

        public string Version { get { return "4.0"; } }
        /// <summary>
        /// サーベイ位置名
        /// </summary>
        public string PntName
        {
            get { return pntName; }
            set { pntName = value; }
        }
        /// <summary>
        /// avDevHeight
        /// </summary>
        public double SetHeight
        {
            get { return setHeight; }
            set { setHeight = value; }
        }
        /// <summary>
        /// value
        /// </summary>
        public Point3D Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SurveyPosition() : base()
        {
            PntName = string.Empty;
            SetHeight = 0;
            // The point stays at Point3D.Undefined until SetXElement assigns a parsed point.
            Value = Brimeto.Vce.Geometry.Point3D.Undefined;
        }
        /// <summary>
        /// XElements型からのデータセット用
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public override bool SetXElement(XElement sender, List<XNamespace> infoXNSs)
        {
            try
            {
                //属性の読み込み
                this.PntName = XmlAccesser.GetAttributeValStr(sender, "PntName");
                this.SetHeight = XmlAccesser.GetAttributeValDbl(sender, "avDevHeight");
                //点の値
                string[] pntElmStrs;
                pntElmStrs = sender.Value.Split(new char[] { ' ' });
                var pnt3D = new Point3D();
                // Tokens past the third are ignored. With fewer than three tokens, the missing
                // coordinates keep the values of a newly constructed Point3D.
                for (int i = 0; i < pntElmStrs.Length; i++) 
                {
                    switch (i) 
                    {
                        case 0:
                            //Xセット
                            pnt3D.X = Convert.ToDouble(pntElmStrs[i]);
                            break;
                        case 1:
                            //Yセット
                            pnt3D.Y = Convert.ToDouble(pntElmStrs[i]);
                            break;
                        case 2:
                            //Zセット
                            pnt3D.Z = Convert.ToDouble(pntElmStrs[i]);
                            break;
                    }
                }
                // Value is replaced only after every token parses. PntName and SetHeight are
                // already set by then, so a failure leaves them updated and Value unchanged.
                this.Value = pnt3D;

                return true;
            }
            catch (System.Exception e)
            {
                return false;
            }
        }
    }
}
