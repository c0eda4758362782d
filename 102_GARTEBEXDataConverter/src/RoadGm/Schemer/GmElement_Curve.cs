using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Brimeto.Vce.Alignment.Parameters;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    #region Class Begin
    /// <summary>
    /// 도로기하파일 (RoadGm.xml) 중 <br></br> 
    /// Element_Curve 구성요소<br></br>
    /// GmElement 상속
    /// </summary>
    public class GmElement_Curve : GmElement
    {
        #region Enum
        /// <summary>
        /// 회전 방향 타입
        /// </summary>
        public enum DirectionType
        {
            /// <summary>
            /// Clockwise
            /// </summary>
            Cw,

            /// <summary>
            /// Counter ClockWise
            /// </summary>
            Ccw
        }
        #endregion

        #region Constructor
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public GmElement_Curve() : base()
        {
            Direction = DirectionType.Ccw;
            Radius = 0.0;
            Length = 0.0;
        }
        #endregion

        #region Field
        DirectionType Direction_m;
        double Radius_m;
        double Length_m;
        #endregion

        #region Property
        /// <summary>
        /// 기하 타입을 반환한다.
        /// </summary>
        public override eGeometryType GeometryType
        {
            get { return eGeometryType.Curve; }
        }

        /// <summary>
        /// 회전 방향 옵션을 반환한다.
        /// </summary>
        public Brimeto.Vce.Alignment.Parameters.Direction GetDirection
        {
            get
            {
                if (Direction == DirectionType.Cw) { return Brimeto.Vce.Alignment.Parameters.Direction.Cw; }
                if (Direction == DirectionType.Ccw) { return Brimeto.Vce.Alignment.Parameters.Direction.Ccw; }
                return Brimeto.Vce.Alignment.Parameters.Direction.Undefined;
            }
        }

        /// <summary>
        /// 회전 방향 구분(계산 방식)(cw, ccw)
        /// </summary>
        public DirectionType Direction
        {
            get { return Direction_m; }
            set { Direction_m = value; }
        }

        /// <summary>
        /// 곡선 요소 반경
        /// </summary>
        public double Radius
        {
            get { return Radius_m; }
            set { Radius_m = value; }
        }

        /// <summary>
        /// 곡선 요소 길이
        /// </summary>
        public double Length
        {
            get { return Length_m; }
            set { Length_m = value; }
        }
        #endregion

        #region Method
        /// <summary>
        /// 로드기하 파일을 로드한다. 
        /// </summary>
        /// <param name="xElement">XML Element</param>
        /// <param name="nSpaceList">로드한 xml 의 네임스페이스 리스트</param>
        /// <returns></returns>
        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                base.SetXElement(xElement.Parent, nSpaceList);

                string temp = XmlAccesser.GetAttributeValStr(xElement, nCON.IE_Direction).ToUpper();

                if (temp == nSTR.Direction_CW) { Direction = DirectionType.Cw; }
                else if (temp == nSTR.Direction_CCW) { Direction = DirectionType.Ccw; }

                Radius = XmlAccesser.GetAttributeValDbl(xElement, nCON.IE_Radius);

                ChildName = XmlAccesser.GetAttributeValStr(xElement, nCON.IE_ChildName);

                Length = XmlAccesser.GetAttributeValDbl(xElement, nCON.IE_Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
    #endregion
}
