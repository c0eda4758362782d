/*
 * Holds one survey reference point, with its type, name and target height, read from the
 * attributes of an XML element. SetXElement copies the three attributes into properties and
 * returns false instead of throwing when reading fails.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    /// <summary>
    /// サーベイ基準点情報
    /// </summary>
    class SurveyRefPnt : Schemer, IHasVersion
    {
        private string refType;
        private string pntName;
        private double targetHeight;

        public string Version
        {
            get { return "4.0"; }
        }
        /// <summary>
        /// 基準点の種類
        /// </summary>
        public string RefType
        {
            get { return refType; }
            set { refType = value; }
        }
        /// <summary>
        /// サーベイ基準点名
        /// </summary>
        public string PntName
        {
            get { return pntName; }
            set { pntName = value; }
        }
        /// <summary>
        /// 目標点高
        /// </summary>
        public double TargetHeight
        {
            get { return targetHeight; }
            set { targetHeight = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SurveyRefPnt() : base()
        {
            RefType = string.Empty;
            TargetHeight = 0;
            PntName = string.Empty;
        }
        /// <summary>
        /// 要素からセット
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public override bool SetXElement(XElement sender, List<XNamespace> infoXNSs)
        {
            try
            {
                //属性の取得
                this.RefType = XmlAccesser.GetAttributeValStr(sender, "RefType");
                this.TargetHeight = XmlAccesser.GetAttributeValDbl(sender, "avTargetHeight");
                // The name comes from the attribute "pntName" with a lowercase p, while
                // SurveyPosition reads "PntName". XML attribute names are case-sensitive, so this
                // spelling must match the source data.
                this.PntName = XmlAccesser.GetAttributeValStr(sender, "pntName");
                return true;
            }
            catch (System.Exception e)
            {

                // Properties assigned before the failing read keep their new values, so a false
                // result can leave the object partly filled.
                return false;
            }
        }

    }
}
