/*
 * Turns one root XML element into a tree of typed objects. The default constructor creates empty
 * containers. SetXElement then walks the element's children by tag. It adds one FileInfo per
 * file-info entry, fills the single StructureType, CRSs and ControlPnts objects in place, and
 * appends one object per road geometry, cross section, measure point, survey set and point
 * element. Cross sections, measure points, survey sets and points come from GetSchemer keyed on
 * FileVersion, so FileVersion must be set before SetXElement runs. Progress callbacks given to the
 * second constructor reach ControlPnts and every child built during loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    // TSLineWorkData 中核心檔案 : 解析任何版本XML之「自動化格式生產線」
    public class TSFormControlData : Schemer
    {
        /// <summary>
        /// 載入XML專用進度通知事件
        /// </summary>
        public event DlgProgress XmlProgressEvent;

        /// <summary>
        /// 計算/分析專用進度通知事件
        /// </summary>
        public event DlgProgress CalcProgressEvent;


        /// <summary>
        /// 版本資訊屬性
        /// </summary>
        public String FileVersion { get; set; }

        /// <summary>
        /// 檔案INFO串列
        /// </summary>
        public List<FileInfo> FileInfoList { get; set; }

        /// <summary>
        /// 標準結構
        /// </summary>
        public StructureType StructureType { get; set; }

        /// <summary>
        /// CRSs
        /// </summary>
        public RoadGm.Schemer.CRSs CRSs { get; set; }

        /// <summary>
        /// 控制點
        /// </summary>
        public ControlPoints ControlPnts { get; set; }

        /// <summary>
        /// 道路幾何資料
        /// </summary>
        public List<RoadGm.Schemer.RoadGm> RoadGmList { get; set; }

        /// <summary>
        /// 橫斷面
        /// </summary>
        public List<XSections> XSectionsList { get; set; }

        /// <summary>
        /// 量測點
        /// </summary>
        public List<MeasurePnts> MeasurePntsList { get; set; }

        /// <summary>
        /// 上部放樣
        /// </summary>
        public List<SurveySets> SurveySetsList { get; set; }

        /// <summary>
        /// 一般點
        /// </summary>
        public List<Pnt> PntList { get; set; }



        /// <summary>
        /// 取回某個分類橫斷面串列, with 指定資料型態
        /// (1) 透過Cast版 : 要求的時後才轉型, 實做 IEnumerable模式
        /// (2) 著重型態安全性檢查
        /// 
        /// 透過泛型被轉型的型態(要被指定)必須是抽象類別 XSections 的繼承者
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IEnumerable<T> GetXSectionsList<T>() where T : XSections
        {
            // Cast is deferred, so nothing is converted until the result is enumerated. An element
            // that is not a T then throws InvalidCastException during enumeration, not here, and
            // items added to the list later still appear.
            return this.XSectionsList.Cast<T>();
        }


        /// <summary>
        /// 取回某個量測點型態串列, with 指定資料型態
        /// (1) 透過Cast版 : 要求的時後才轉型, 實做 IEnumerable模式
        /// (2) 著重型態安全性檢查
        /// 
        /// 透過泛型被轉型的型態(要被指定)必須是抽象類別 MeasurePnts 的繼承者
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IEnumerable<T> GetMeasurePntsList<T>() where T : MeasurePnts
        {
            // Works the same deferred way as GetXSectionsList, so a list holding several
            // MeasurePnts subtypes fails at the first element of a different subtype.
            return this.MeasurePntsList.Cast<T>();
        }



        /// <summary>
        /// 取回上部放樣型態串列, with 指定資料型態
        /// (1) 透過Cast版 : 要求的時後才轉型, 實做 IEnumerable模式
        /// (2) 著重型態安全性檢查
        /// 
        /// 透過泛型被轉型的型態(要被指定)必須是抽象類別 SurveySets 的繼承者
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IEnumerable<T> GetSurveySetsList<T>() where T : SurveySets
        {
            // Deferred like the other getters; asking for a subtype only works when every stored
            // SurveySets element is that subtype.
            return this.SurveySetsList.Cast<T>();
        }


        /// <summary>
        /// 取回一般點型態串列, with 指定資料型態
        /// (1) 透過Cast版 : 要求的時後才轉型, 實做 IEnumerable模式
        /// (2) 著重型態安全性檢查
        /// 
        /// 透過泛型被轉型的型態(要被指定)必須是類別 Pnt 的繼承者
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IEnumerable<T> GetPntList<T>() where T : Pnt
        {
            // Deferred like the other getters; with T equal to Pnt every element passes.
            return this.PntList.Cast<T>();
        }




        //=====================================================================
        // 建構函式
        //=====================================================================

        public TSFormControlData()
        {
            // Every collection starts empty, not null, so SetXElement can Add without checks and
            // readers see an empty list when the XML has no matching tags.
            this.FileInfoList = new List<FileInfo>();             // 檔案INFO串列
            // The single-valued parts are created up front because SetXElement only fills them in
            // place when their tag exists; a missing tag leaves these defaults.
            this.StructureType = new StructureType();             // 標準結構

            this.CRSs = new RoadGm.Schemer.CRSs();                // CRSs
            // Created without callbacks here; the two-argument constructor replaces this instance.
            this.ControlPnts = new ControlPoints();               // 控制點

            this.RoadGmList = new List<RoadGm.Schemer.RoadGm>();  // 道路幾何一覽串列
            this.XSectionsList = new List<XSections>();           // 橫斷面串列

            this.MeasurePntsList = new List<MeasurePnts>();       // 量測點串列
            this.SurveySetsList = new List<SurveySets>();         // 上部放樣
            this.PntList = new List<Pnt>();                       // 一般點串列

            // XmlProgress and CalcProgress invoke these fields directly, so they need non-null
            // events by the time a road geometry reports progress.
            this.XmlProgressEvent = null;                         // 載入XML專用進度通知事件
            this.CalcProgressEvent = null;                        // 計算/分析專用進度通知事件
        }

        /// <summary>
        /// 指定進度通知事件的建構式
        /// </summary>
        /// <param name="xmlProgressEvent">載入XML專用進度通知事件</param>
        /// <param name="calcProgressEvent">計算/分析專用進度通知事件</param>
        public TSFormControlData(DlgProgress xmlProgressEvent, DlgProgress calcProgressEvent)
            : this()
        {
            // this() has already run, so this replaces the callback-less ControlPoints with one
            // that reports through the same two callbacks.
            this.ControlPnts = new ControlPoints(xmlProgressEvent, calcProgressEvent);

            // Stored so that SetXElement can hand the callbacks to each child it creates.
            this.XmlProgressEvent = xmlProgressEvent;          // 載入XML專用進度通知事件
            this.CalcProgressEvent = calcProgressEvent;        // 計算/分析專用進度通知事件
        }


        //=====================================================================
        // [1.2] tsFormControlData 第二集中節點
        //=====================================================================
    
        /// <summary>
        /// (1) 進行階層向下設定(本身, 附屬結構, 孫結構)
        /// (2) 沒有使用反射 : 此方式是強制重新載入一次
        /// </summary>
        /// <param name="xElement"></param>
        /// <param name="nSpaceList">要被搜尋的命名空間List</param>
        public override Boolean SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            // Any exception from any child load ends the method with false. Items added before the
            // failure stay in the lists, so a false result can leave partial data.
            try
            {
                // 版號
                String fileVersion = this.FileVersion;

                // 檔案INFO一覽：此一覽有版號依存型態
                foreach (var childX in XmlAccesser.MoveElements(xElement, XSchInf.FileInfoList.Tag, nSpaceList))
                {
                    // FileInfo is built directly, not through GetSchemer, so its type does not
                    // change with fileVersion.
                    FileInfo tmpFileInfo = new FileInfo();
                    tmpFileInfo.SetXElement(childX, nSpaceList);
                    // The lists are appended to and never cleared, so calling SetXElement twice on
                    // the same instance duplicates every entry.
                    FileInfoList.Add(tmpFileInfo);
                }

                // 標準構造 : 版號依存但是何版本都是這同樣的型態
                XElement stXE = XmlAccesser.MoveElement(xElement, XSchInf.StructType.Tag, nSpaceList);
                // When the tag is absent, MoveElement yields null and the pre-created
                // StructureType stays unchanged.
                if (stXE != null) this.StructureType.SetXElement(stXE, nSpaceList);

                // CRSs
                XElement crssXE = XmlAccesser.MoveElement(xElement, XSchInf.CRSs.Tag, nSpaceList);
                if (crssXE != null) this.CRSs.SetXElement(crssXE, nSpaceList);

                // 控制點
                XElement contorlPntsXE = XmlAccesser.MoveElement(xElement, XSchInf.ControlPnts.Tag, nSpaceList);
                // Fills whichever ControlPoints the constructor left, so control points get
                // callbacks only when the two-argument constructor was used.
                if (contorlPntsXE != null) this.ControlPnts.SetXElement(contorlPntsXE, nSpaceList);

                // 道路幾何資料
                foreach (var childX in XmlAccesser.MoveElements(xElement, RoadGm.Schemer.Schemer.XSchInf.RoadGm.Tag, nSpaceList))
                {
                    // RoadGm expects its own DlgProgress type, so the two private wrappers are
                    // bound here. They read the event fields each time they are invoked, not when
                    // they are bound.
                    RoadGm.Schemer.RoadGm tmpRoadGmList = new RoadGm.Schemer.RoadGm(new RoadGm.Schemer.Schemer.DlgProgress(this.XmlProgress), new RoadGm.Schemer.Schemer.DlgProgress(this.CalcProgress));
                    // Each road geometry loads only its own child element and is not given this
                    // object as a parent.
                    tmpRoadGmList.SetXElement(childX, nSpaceList);
                    RoadGmList.Add(tmpRoadGmList);
                }


                // 橫斷面
                foreach (var childX in XmlAccesser.MoveElements(xElement, XSchInf.XSections.Tag, nSpaceList))
                {
                    // GetSchemer chooses the implementation from fileVersion. If the returned
                    // object is not an XSections, the cast throws and the catch below turns that
                    // into false.
                    XSections tmpXSections = (XSections)XSections.GetSchemer(XSections.Schemers.XSections, fileVersion, this.XmlProgressEvent, this.CalcProgressEvent);
                    // Passing this lets the cross section reach sibling data already loaded above,
                    // such as CRSs and ControlPnts, because those are filled first.
                    tmpXSections.SetXElement(childX, nSpaceList, this);       // 向下支援
                    XSectionsList.Add(tmpXSections);
                }

                // 量測點
                foreach (var childX in XmlAccesser.MoveElements(xElement, XSchInf.MeasurePnts.Tag, nSpaceList))
                {
                    // Same version-driven creation as for cross sections; the measure point also
                    // receives the cross sections already in XSectionsList.
                    MeasurePnts tmpMeasurePnts = (MeasurePnts)MeasurePnts.GetSchemer(MeasurePnts.Schemers.MeasurePnts, fileVersion, this.XmlProgressEvent, this.CalcProgressEvent);
                    tmpMeasurePnts.SetXElement(childX, nSpaceList, this);       // 向下支援
                    MeasurePntsList.Add(tmpMeasurePnts);
                }


                // 上部放樣
                foreach (var childX in XmlAccesser.MoveElements(xElement, XSchInf.SurveySets.Tag, nSpaceList))
                {
                    // Created the same way; by this point all earlier groups, including measure
                    // points, are loaded and reachable through the parent passed in.
                    SurveySets tmpSurveySets = (SurveySets)SurveySets.GetSchemer(SurveySets.Schemers.SurveySets, fileVersion, this.XmlProgressEvent, this.CalcProgressEvent);
                    tmpSurveySets.SetXElement(childX, nSpaceList, this);       // 向下支援
                    SurveySetsList.Add(tmpSurveySets);
                }


                // 一般點
                foreach (var childX in XmlAccesser.MoveElements(xElement, XSchInf.Pnt.Tag, nSpaceList))
                {
                    // Points are loaded last, so they can see every other group through the parent
                    // reference.
                    Pnt tmpPnt = (Pnt)Pnt.GetSchemer(Pnt.Schemers.Pnt, fileVersion, this.XmlProgressEvent, this.CalcProgressEvent);
                    tmpPnt.SetXElement(childX, nSpaceList, this);       // 向下支援
                    PntList.Add(tmpPnt);
                }

                // 大功告成
                return true;

            } // try
            catch (Exception)
            {
                // The exception details are discarded; callers only learn that loading stopped
                // somewhere.
                return false;
            }

        } // Boolean SetXElement(XElement xElement, List<XNamespace> nSpaceList)





        //-------------------------------------------------------------------------------
        // 輔助用函數
        //-------------------------------------------------------------------------------

        /// <summary>
        /// 設置進度條目
        /// </summary>
        /// <param name="curntPrcss"></param>
        /// <param name="tmpCurntNum"></param>
        /// <param name="tmpMaxNum"></param>
        private void XmlProgress(String curntPrcss, Int32 tmpCurntNum, Int32 tmpMaxNum)
        {
            // Passes the arguments unchanged to the stored XML-loading event; reached only through
            // the wrapper delegate made for road geometry.
            this.XmlProgressEvent(curntPrcss, tmpCurntNum, tmpMaxNum);
        }


        /// <summary>
        /// 設置進度條目
        /// </summary>
        /// <param name="curntPrcss"></param>
        /// <param name="tmpCurntNum"></param>
        /// <param name="tmpMaxNum"></param>
        private void CalcProgress(String curntPrcss, Int32 tmpCurntNum, Int32 tmpMaxNum)
        {
            // Counterpart of XmlProgress for the calculation event, reached the same way.
            this.CalcProgressEvent(curntPrcss, tmpCurntNum, tmpMaxNum);
        }







    } // public class TSFormControlData : Schemer




} // namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
