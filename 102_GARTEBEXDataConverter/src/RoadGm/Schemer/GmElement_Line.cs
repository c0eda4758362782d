using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    #region Class Begin
    /// <summary>
    /// 도로기하파일 (RoadGm.xml) 중 <br></br>
    /// RoadGeometry_Entry > Element_Line<br></br>
    /// GmElement에서 상속
    /// </summary>
    public class GmElement_Line : GmElement
    {
        #region Constructor
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public GmElement_Line() 
            : base()
        {
            Length = 0.0;
        }
        #endregion

        #region Property
        double Length_m;
        /// <summary>
        /// 기하 타입을 반환한다.
        /// </summary>
        public override eGeometryType GeometryType
        {
            get { return eGeometryType.Line; }
        }

        /// <summary>
        /// 라인의 길이
        /// </summary>
        public double Length
        {
            get { return Length_m; }
            set { Length_m = value; }
        }
        #endregion

        #region Method
        /// <summary>
        /// 도로기하파일을 로드한다.
        /// </summary>
        /// <param name="xElement">XmlElement</param>
        /// <param name="nSpaceList">로드 시작한 Xml 파일의 네임스페이스 리스트 </param>
        /// <returns></returns>
        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                base.SetXElement(xElement.Parent, nSpaceList);

                ChildName = XmlAccesser.GetAttributeValStr(xElement, nCON.IE_ChildName);

                Length = XmlAccesser.GetAttributeValDbl(xElement, nCON.IE_Length);
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }
        #endregion
    }
    #endregion
}
