/*
 * Reads one survey setup from an XML element into a small tree: its own attributes, one
 * SurveyPosition from a child element, and a list of SurveyRefPnt built from matching child
 * elements. After reading its attributes, this class hands each child element to the SetXElement
 * of the matching object, in that order. The second constructor also stores two progress delegates
 * as the event handlers. Any exception stops parsing and returns false, and whatever was set
 * before it stays in place.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    class SurveySets : GARTEBEX.Data.Converter.TSFormControlData.Schemer.SurveySets, IHasVersion
    {
        public event DlgProgress XmlProgressEvent;
        public event DlgProgress CalcProgressEvent;

        private string name;
        private string equipmentType;
        private string setupType;
        private DateTime timeStamp;
        private string description;
        private SurveyPosition surveyPosition;
        private List<SurveyRefPnt> refPntList;

        public string Version { get { return "4.0"; } }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 機器構成
        /// </summary>
        public string EquipmentType
        {
            get { return equipmentType; }
            set { equipmentType = value; }
        }
        /// <summary>
        /// 機器設定
        /// </summary>
        public string SetupType
        {
            get { return setupType; }
            set { setupType = value; }
        }
        /// <summary>
        /// 時間
        /// </summary>
        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }
        /// <summary>
        /// 説明
        /// </summary>
        public string Desc
        {
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// サーベイ位置
        /// </summary>
        public SurveyPosition SurveyPosition
        {
            get { return surveyPosition; }
            set { surveyPosition = value; }
        }
        /// <summary>
        /// 基準点リスト
        /// </summary>
        public List<SurveyRefPnt> SurveyRefPntList
        {
            get { return refPntList; }
            set { refPntList = value; }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SurveySets() : base()
        {
            this.Name = string.Empty;
            this.EquipmentType = string.Empty;
            this.SetupType = string.Empty;
            // Starts at zero ticks, the same value as DateTime.MinValue, until timeStamp is read.
            this.TimeStamp = new DateTime(0);
            this.Desc = string.Empty;
            // The position object and the list are created here, so SetXElement can fill them in
            // place without null checks.
            this.SurveyPosition = new SurveyPosition();
            this.SurveyRefPntList = new List<SurveyRefPnt>();
        }
        /// <summary>
        /// コンストラクタ（プログレスバー使用）
        /// </summary>
        /// <param name="xmlProgress"></param>
        /// <param name="calcProgress"></param>
        public SurveySets(DlgProgress xmlProgress, DlgProgress calcProgress) : this()
        {
            // Inside the class an event can be assigned directly, so each delegate becomes the
            // whole handler list of its event.
            this.XmlProgressEvent = xmlProgress;
            this.CalcProgressEvent = calcProgress;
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
                this.Name = XmlAccesser.GetAttributeValStr(sender, "Name");
                this.TimeStamp = XmlAccesser.GetAttributeValDate(sender, "timeStamp");
                this.SetupType = XmlAccesser.GetAttributeValStr(sender, "avSetupType");
                this.EquipmentType = XmlAccesser.GetAttributeValStr(sender, "avEquipmentType");
                this.Desc = XmlAccesser.GetAttributeValStr(sender, "Desc");
                // The existing position object is reused, not replaced, so its SetXElement
                // overwrites only the fields it reaches.
                this.SurveyPosition.SetXElement(XmlAccesser.MoveElement(sender, "SurveyPosition", infoXNSs), infoXNSs);
                // Each element returned becomes a new SurveyRefPnt that is appended to the
                // existing list. The list is not cleared first, so a second call adds its points
                // after those from the first call.
                foreach (var item in XmlAccesser.MoveElements(sender, "SurveyRefPntList", infoXNSs))
                {
                    var rpt = new SurveyRefPnt();
                    rpt.SetXElement(item, infoXNSs);
                    this.SurveyRefPntList.Add(rpt);
                }
                return true;
            }
            catch (System.Exception e)
            {

                // A failure in any step ends up here, and the attributes and children read before
                // it keep their values.
                return false;
            }
        }
    }

}
