using System;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using GARTEBEX.Data.Converter.RoadGm.Schemer;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    /// <summary>
    /// StationEquation의 Stationing
    /// </summary>
    public class StationEquation : Schemer
    {
        /// <summary>
        /// XML 파일 Complete Event
        /// </summary>
        public event DlgProgress XmlProgressEvent;
        /// <summary>
        /// 계산 Complete Event
        /// </summary>
        public event DlgProgress CalcProgressEvent;

        /// <summary>
        /// StationEquation
        /// </summary>
        public Interval Interval { get; set; }
        /// <summary>
        /// Brake 리스트
        /// </summary>
        public List<Brake> BrakeList { get; set; }

        /// <summary>
        /// 생성자
        /// </summary>
        public StationEquation()
        {
            this.Interval = new Interval();
            this.BrakeList = new List<Brake>();
        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="xmlProgressEvent">xml 진행상황 Callback</param>
        /// <param name="calcProgressEvent">계산 진행상황 Callback</param>
        public StationEquation(DlgProgress xmlProgressEvent, DlgProgress calcProgressEvent) : this()
        {
            this.XmlProgressEvent = xmlProgressEvent;
            this.CalcProgressEvent = calcProgressEvent;
        }

        /// <summary>
        /// XML에서 StationEquation(Interval) 정보를 추출
        /// </summary>
        /// <param name="xElement">XML Schemer Element</param>
        /// <param name="nSpaceList">XML NameSpace 리스트별</param>
        /// <returns>유무</returns>
        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                int total = XmlAccesser.MoveElements(xElement, RoadGmDataName.XML_CHAIRMANAGER_INTERVAL, nSpaceList).Count() + 1;
                int index = 0;

                this.XmlProgressEvent(RoadGmMsg.DLG_PROGRESS, 1, total);

                this.Interval.SetXElement(XmlAccesser.MoveElement(xElement, RoadGmDataName.XML_ROADPROTMANAGER_STATIONEQUATIONMANAGER, nSpaceList), nSpaceList);

                foreach (XElement _present in XmlAccesser.MoveElements(xElement, RoadGmDataName.XML_CHAIRMANAGER_INTERVAL, nSpaceList))
                {
                    Brake brake = new Brake();
                    brake.SetXElement(_present, nSpaceList);

                    this.XmlProgressEvent(RoadGmMsg.DLG_PROGRESS, index, total);

                    this.BrakeList.Add(brake);
                    index++;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
