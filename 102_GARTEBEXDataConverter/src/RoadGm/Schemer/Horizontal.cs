/*
 * Holds one horizontal alignment read from XML and rebuilds it as the horizontal alignment of an
 * alignment-library profile view. SetXElement reads the plan attributes and the station equation
 * first. It then reads the element points, PIs, intermediate points, geometry elements and CPVI
 * lists, raising XmlProgressEvent for each item. CreateVceObject writes the name, station
 * equations, reference location and line, arc and spiral geometry, and adds superelevation when
 * CPVIs exist. Geometry elements take their endpoints from ElementPntsList and superelevation
 * comes from CpviList, so SetXElement must fill both before CreateVceObject runs. Both entry
 * points catch exceptions and return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Geometry;
using static GARTEBEX.Data.Converter.XmlAccesser;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    /// <summary>
    /// 수평선형
    /// </summary>
    public class Horizontal : Schemer
    {
        /// <summary>
        /// Xml 파일을 ViewCivil에 업로드할 때 변경되는 요소
        /// </summary>
        public event DlgProgress XmlProgressEvent;
        /// <summary>
        /// ViewCivil 도로모델을 xml로 내보낼 때 변경되는 요소
        /// </summary>
        public event DlgProgress CalcProgressEvent;
        /// <summary>
        /// 선형 이름
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 시점 STA No.
        /// </summary>
        public int StartStationNO { get; set; }
        /// <summary>
        /// 시점 가산거리
        /// </summary>
        public double StartAddDist { get; set; }
        /// <summary>
        /// 누가 거리
        /// </summary>
        public double CumulativeDist { get; set; }
        /// <summary>
        /// 종점 STA No.
        /// </summary>
        public int EndStationNO { get; set; }
        /// <summary>
        /// 종점 가산거리
        /// </summary>
        public double EndAddDist { get; set; }
        /// <summary>
        /// 길이
        /// </summary>
        public double Length { get; set; }
        /// <summary>
        /// Alignment 타입
        /// </summary>
        public eMethodType Method { get; set; }
        /// <summary>
        /// 비고
        /// </summary>
        public string Note { get; set; }
        /// <summary>
        /// 종단 선형 추가거리 제원
        /// </summary>
        public StationEquation StationEquation { get; set; }
        /// <summary>
        /// 선형별 ElementPnts List
        /// </summary>
        public List<Pnts> ElementPntsList { get; set; }
        /// <summary>
        /// 선형별 PIs List
        /// </summary>
        public List<Pnts> PIsList { get; set; }
        /// <summary>
        /// 선형별 고정중심점 List
        /// </summary>
        public List<Pnts_Intermediated> IntermediatePntsList { get; set; }
        /// <summary>
        /// 선형별 선형요소 List
        /// </summary>
        public List<GmElement> GmElementList { get; set; }
        /// <summary>
        /// 선형요소별 CPVI List
        /// </summary>
        public List<CPVI> CpviList { get; set; }
        /// <summary>
        /// 생성자
        /// </summary>
        public Horizontal()
        {
            // Every list starts empty and every number at zero, so SetXElement can Add and assign
            // without null checks, and Method starts as Segment. The events stay null here, while
            // SetXElement invokes XmlProgressEvent for every list item it reads, so that method
            // needs the delegates supplied through the two-argument constructor.
            Name = string.Empty;
            ElementPntsList = new List<Pnts>();
            StationEquation = new StationEquation();
            PIsList = new List<Pnts>();
            CumulativeDist = 0;
            Method = eMethodType.Segment;
            EndAddDist = 0;
            IntermediatePntsList = new List<Pnts_Intermediated>();
            Length = 0;
            CpviList = new List<CPVI>();
            XmlProgressEvent = null;
            CalcProgressEvent = null;
            StartStationNO = 0;
            StartAddDist = 0;
            EndStationNO = 0;
            GmElementList = new List<GmElement>();
            Note = string.Empty;
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="xmlProgressEvent">Xml 데이터 로딩 시, 프로그래스바에 변경되는 값을 영향을 주기위한 델리게이트</param>
        /// <param name="calcProgressEvent">계산 값을 넣는 중, 프로그래스바에 변경되는 값을 영향을 주기위한 델리게이트</param>
        public Horizontal(DlgProgress xmlProgressEvent, DlgProgress calcProgressEvent) : this()
        {
            // Replaces the StationEquation created by this() with one built from the same two
            // delegates, so the nested station-equation object receives the callbacks passed in
            // here.
            StationEquation = new Data.Converter.RoadGm.Schemer.StationEquation(xmlProgressEvent, calcProgressEvent);
            this.XmlProgressEvent = xmlProgressEvent;
            this.CalcProgressEvent = calcProgressEvent;
        }
        /// <summary>
        /// XElement 입력으로 Horizontal 객체 설정 함수
        /// </summary>
        /// <param name="xElement">Xml 데이터 파일로부터 읽어들이는 XElement</param>
        /// <param name="nSpaceList">Xml 데이터 네임스페이스 리스트</param>
        /// <returns></returns>
        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            // Any exception while parsing is caught and reported as false, and items already added
            // to the lists before the failure stay in them.
            try
            {
                //Plan.name
                this.Name = GetAttributeValStr(xElement, "name");
                //Plan.cumulativeDist
                this.CumulativeDist = GetAttributeValDbl(xElement, "cumulativeDist");
                //Plan.addDist
                this.EndAddDist = GetAttributeValDbl(xElement, "addDist");
                //Plan의 시작 Station 가산거리
                this.StartAddDist = GetAttributeValDbl(xElement, "srtAddDist");
                //Plan.stationNo
                this.EndStationNO = GetAttributeValInt(xElement, "stationNo");
                //Plan의 시작 Station NO
                this.StartStationNO = GetAttributeValInt(xElement, "srtStationNo");
                //Plan.length
                this.Length = GetAttributeValDbl(xElement, "length");
                //Plan.note
                this.Note = GetAttributeValStr(xElement, "note");
                //Plan.method
                string tMethod = GetAttributeValStr(xElement, "method");
                // An empty value, "Ip" and "Segment" all give Segment, and any other text leaves
                // Method at its current value, which is Segment unless set earlier.
                if ("" == tMethod)
                {
                    Method = eMethodType.Segment;
                }
                else if ("Ip" == tMethod || "" == tMethod)
                {
                    Method = eMethodType.Segment;
                }
                else if ("Segment" == tMethod)
                {
                    Method = eMethodType.Segment;
                }
                //Plan-StationEquation
                StationEquation.SetXElement(xElement.MoveElement("StationEquation", nSpaceList), nSpaceList);
                //계산량      
                int handle = 1;
                //xml Parse 계산량
                int maxWork = xElement
                    .MoveElements("ElementPntsList", nSpaceList)
                    .Aggregate(0, (sum, list) => sum + list.MoveElements("element", nSpaceList).Count());
                //선형별 ElementPntList
                foreach (var itemPntsList in xElement.MoveElements("ElementPntsList", nSpaceList))
                {
                    //Plan-ElementPntList-항목
                    foreach (var item in itemPntsList.MoveElements("element", nSpaceList))
                    {
                        // maxWork is the count of "element" children across every ElementPntsList,
                        // and handle counts from 1 up to it. For example, two lists holding 3 and
                        // 2 elements give the calls ("element", 1, 5) through ("element", 5, 5).
                        Pnts temp = new Pnts();
                        temp.SetXElement(item, nSpaceList);
                        this.ElementPntsList.Add(temp);
                        // Progress is reported per item with the section name, the 1-based
                        // position and the section total.
                        this.XmlProgressEvent("element", handle, maxWork);
                        ++handle;
                    }
                }
                //Plan-PIsList
                maxWork = xElement
                    .MoveElements("PIsList", nSpaceList)
                    .Aggregate(0, (sum, list) => sum + list.MoveElements("pnt", nSpaceList).Count());
                // handle restarts at 1 for each section, so every section reports progress against
                // its own total rather than a running total for the whole plan.
                handle = 1;
                //선형별 PIsList
                foreach (var itemPnList in xElement.MoveElements("PIsList", nSpaceList))
                {
                    //Plan-PIsList-항목
                    foreach (var item in itemPnList.MoveElements("pnt", nSpaceList))
                    {
                        Pnts temp = new Pnts();
                        temp.SetXElement(item, nSpaceList);
                        this.PIsList.Add(temp);
                        this.XmlProgressEvent("pnt", handle, maxWork);
                        ++handle;
                    }
                }
                //Plan-IntermediatePntsList
                maxWork = xElement
                    .MoveElements("IntermediatePntsList", nSpaceList)
                    .Aggregate(0, (sum, list) => sum + list.MoveElements("intermediatePnts", nSpaceList).Count());
                handle = 1;
                //선형별 IntermediatePntsList
                foreach (var itemPntsList in xElement.MoveElements("IntermediatePntsList", nSpaceList))
                {
                    //Plan-IntermediatePntsList-항목
                    foreach (var item in itemPntsList.MoveElements("intermediatePnts", nSpaceList))
                    {
                        Pnts_Intermediated temp = new Pnts_Intermediated();
                        temp.SetXElement(item, nSpaceList);
                        this.IntermediatePntsList.Add(temp);
                        // Same counting scheme as the element points, with "intermediatePnts" as
                        // the section name.
                        this.XmlProgressEvent("intermediatePnts", handle, maxWork);
                        ++handle;
                    }
                }
                //Plan-GmElementList
                maxWork = xElement
                    .MoveElements("GmElements", nSpaceList)
                    .Count();
                // Each GmElements node is one geometry element, so the total here is the node
                // count itself rather than a count of children.
                handle = 1;
                //선형별 GmElementList
                foreach (var item in xElement.MoveElements("GmElements", nSpaceList))
                {
                    // The type is read from the GmElements node, but each subtype parses its
                    // "Geometry" child. A type other than Line, Curve or Clothoid adds nothing to
                    // GmElementList.
                    GmElement.eGeometryType tempType = GmElement.GetGeometryType(item);
                    if (tempType == GmElement.eGeometryType.Line)
                    {
                        GmElement_Line temp = new GmElement_Line();
                        temp.SetXElement(item.MoveElement("Geometry", nSpaceList), nSpaceList);
                        this.GmElementList.Add(temp);
                    }
                    if (tempType == GmElement.eGeometryType.Curve)
                    {
                        GmElement_Curve temp = new GmElement_Curve();
                        temp.SetXElement(item.MoveElement("Geometry", nSpaceList), nSpaceList);
                        this.GmElementList.Add(temp);
                    }
                    if (tempType == GmElement.eGeometryType.Clothoid)
                    {
                        GmElement_Clothoid temp = new GmElement_Clothoid();
                        temp.SetXElement(item.MoveElement("Geometry", nSpaceList), nSpaceList);
                        this.GmElementList.Add(temp);
                    }
                    // Progress advances for every GmElements node, recognised or not, so handle
                    // still reaches maxWork.
                    this.XmlProgressEvent("GmElements", handle, maxWork);
                    ++handle;
                }
                //Plan-cpviList
                maxWork = xElement.MoveElements("CPVIList", nSpaceList)
                    .Aggregate(0, (sum, list) => sum + list.MoveElements("CPVI", nSpaceList).Count());
                handle = 1;
                // CPVIs are read last, and CpviList later decides in CreateVceObject whether any
                // superelevation is built.
                foreach (var item in xElement.MoveElements("CPVIList", nSpaceList))
                {
                    //Plan-cpviList-항목
                    foreach (var item2 in item.MoveElements("CPVI", nSpaceList))
                    {
                        CPVI temp = new CPVI();
                        temp.SetXElement(item2, nSpaceList);
                        this.CpviList.Add(temp);
                        this.XmlProgressEvent("CPVI", handle, maxWork);
                        ++handle;
                    }
                }
            }
            catch (Exception ex)
            {
                // The caller receives false with whatever lists and attributes were set before the
                // exception.
                return false;
            }
            return true;
        }
        /// <summary>
        /// vce.alignment.profileview 객체 생성 함수
        /// </summary>
        /// <param name="vceProView">Brimeto vce.alignment.profileview 속성</param>
        /// <param name="iProject">Brimeto vce.interfaces.client.iproject 속성</param>
        /// <returns></returns>
        public bool CreateVceObject(ref ProfileView vceProView, Brimeto.Vce.Interfaces.Client.IProject iProject)
        {
            // Steps run in order: station equations, reference location, freeform geometry type,
            // then elements appended one after another. Each helper catches its own exceptions and
            // returns a bool that is not checked here, so a failed helper does not stop the later
            // steps.
            try
            {
                //Plan.name
                vceProView.HorizontalAlignment.Name = this.Name ?? string.Empty;
                //Plan-StationEquation
                SetStationEquation(vceProView.HorizontalAlignment);
                //Plan-ReferenceLocation
                SetReferenceLocation(vceProView.HorizontalAlignment);
                //Plan.GeometryType                
                vceProView.HorizontalAlignment.GeometryType = AlignmentGeometryType.Freeform;
                //선형 객체 설정
                SetGmElementList(vceProView.HorizontalAlignment);
                //Plan.SpiralType, 1개의 ProfileView에 대해서 1개의 SpiralType 설정 가능
                vceProView.HorizontalAlignment.SpiralType = SpiralSubType.Clothoid;
                // Superelevation candidates are requested from the alignment only after
                // SetGmElementList has appended the elements, and only when CPVI data exists.
                if (CpviList.Count > 0)
                {
                    //변화구간이 없을 시, 초과고 계산을 생략
                    var vceSuperelevation = vceProView.CreateSuperelevation();
                    SetSuperelevationCandidate(vceSuperelevation,
                        vceProView.HorizontalAlignment.GetSuperelevationCandidates());
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// StationEquation 여러설정정보 vceHorizon 객체 설정
        /// </summary>
        /// <param name="vceHorizon">Brimeto.Vce.Alignment.HorizonAlignment 객체</param>
        /// <returns>-</returns>
        private bool SetStationEquation(HorizontalAlignment vceHorizon)
        {
            try
            {
                //StationEquation
                foreach (var item in StationEquation.BrakeList)
                {
                    // Each break becomes one equation. Its first argument is the break's
                    // cumulative distance. Its second is Interval.Main times the parsed
                    // AfterStationNO plus AfterAddDist: Main 20, "15" and 3.5 give 303.5. A
                    // non-numeric AfterStationNO makes double.Parse throw, which ends the loop and
                    // returns false, with earlier equations already appended.
                    var tempEquation = new Brimeto.Vce.Alignment.Parameters.StationEquation(item.CumulativeDist,
                        StationEquation.Interval.Main * double.Parse(item.AfterStationNO) + item.AfterAddDist);
                    vceHorizon.StationTable.AppendStationEquation(tempEquation);
                }
                return true;
            }
            catch (Exception ex) { }
            return false;
        }
        /// <summary>
        /// 종단 형상보정 - Brimeto 물리량 객체 설정
        /// </summary>
        /// <param name="vceSuperElevation">Brimeto.Vce.Alignment.Superelevation - 종단 형상보정 객체</param>
        /// <param name="candidates">Brimeto.Vce.Alignment.SuperelevationCandidate - 변화구간 IEnumerable 객체</param>
        private bool SetSuperelevationCandidate(Superelevation vceSuperElevation, IEnumerable<SuperelevationCandidate> candidates)
        {
            try
            {
                // With no candidates the method returns before setting NormalCrossSlope or
                // inserting any parameters.
                if (candidates == null)
                {
                    return false;
                }
                //변화구간 종단변화리스트 계산
                List<SPVIPnt> spviPntList = GetSuperelevationCandidate();
                // A null list means the CPVI tags matched neither pattern in
                // GetSuperelevationCandidate, and then no superelevation parameters are inserted.
                if (spviPntList == null)
                {
                    return false;
                }
                Func<double, double, double, bool> isRealIn = realIn;

                double cumulativeDist = CumulativeDist;
                // The alignment spans from CumulativeDist to CumulativeDist plus Length, and the
                // transition stations computed below are clamped into this range.
                double maxCumulativeDist = cumulativeDist + Length;
                int minCandidateIndex = -1;
                int maxCandidateIndex = -1;
                double minCandidateBegin = 0;
                double maxCandidateEnd = 0;
                //최소값과 최대 인덱스 번호 & 거리 검색
                for (int i1 = 0; i1 < spviPntList.Count; ++i1)
                {
                    // One pass finds the grade points with the smallest and largest cumulative
                    // distance and their indexes. An empty point list leaves both indexes at -1
                    // and both distances at 0.
                    if (minCandidateIndex == -1
                        || spviPntList[i1].CumulativeDist < minCandidateBegin)
                    {
                        minCandidateIndex = i1;
                        minCandidateBegin = spviPntList[i1].CumulativeDist;
                    }
                    if (maxCandidateIndex == -1
                        || spviPntList[i1].CumulativeDist > maxCandidateEnd)
                    {
                        maxCandidateIndex = i1;
                        maxCandidateEnd = spviPntList[i1].CumulativeDist;
                    }
                }
                // The cross slope is stored as π/2 minus atan2(5.5, 100), the same form used for
                // MaximumSuperelevation below, about 1.5158.
                vceSuperElevation.NormalCrossSlope = m_defaultNormalSlope;
                // Each candidate is paired with its position, and that position is both the index
                // of the inserted parameters and the key used to read them back.
                foreach (var itemCandidate in candidates.Select(
                    (vceCandidate, vceCandidateIndex) =>
                    new { vceCandidate, vceCandidateIndex }))
                {
                    int candidateIndex2 = -1;

                    for (int i1 = 0; i1 < spviPntList.Count; ++i1)
                    {
                        // The search picks the first grade point i whose window runs from its
                        // distance minus 0.001 to the next point's distance plus 0.001 (1e9 for
                        // the last point), with both candidate ends inside. realIn also accepts
                        // ends within 0.008 of a bound. For points at 100 and 250, a candidate
                        // from 120 to 200 falls in [99.999, 250.001] and takes index 0.
                        double extent = 0.001;
                        double pointMin = spviPntList[i1].CumulativeDist - extent;
                        double pointMax = i1 == spviPntList.Count - 1
                            ? 1000000000
                            : spviPntList[i1 + 1].CumulativeDist + extent;
                        if (isRealIn(pointMin, itemCandidate.vceCandidate.BeginStationDistance,
                            pointMax)
                            && isRealIn(pointMin, itemCandidate.vceCandidate.EndStationDistance,
                            pointMax))
                        {
                            candidateIndex2 = i1;
                            break;
                        }
                    }

                    //초과고 보정 선형 거리 이상일때,
                    SuperelevationParameters vceSuperParams = null;
                    // When no single window holds the whole candidate, a candidate starting before
                    // the first grade point uses that point. One ending after the last grade point
                    // uses that point instead. Otherwise parameters are inserted with only a
                    // maximum value and no transition stations, and the loop moves on.
                    if (candidateIndex2 == -1)
                    {
                        if (minCandidateBegin != double.NaN
                            && itemCandidate.vceCandidate.BeginStationDistance < minCandidateBegin)
                        {
                            candidateIndex2 = minCandidateIndex;
                        }
                        else if (maxCandidateEnd != double.NaN
                            && itemCandidate.vceCandidate.EndStationDistance > maxCandidateEnd)
                        {
                            candidateIndex2 = maxCandidateIndex;
                        }
                        else
                        {
                            vceSuperParams = new SuperelevationParameters(itemCandidate.vceCandidateIndex);
                            vceSuperElevation.Insert(itemCandidate.vceCandidateIndex, vceSuperParams);
                            // π/2 is the value the formula below gives for a zero grade.
                            vceSuperParams.MaximumSuperelevation = Math.PI / 2;
                            vceSuperParams = vceSuperElevation.GetParameters(itemCandidate.vceCandidateIndex);
                            continue;
                        }
                    }
                    //일반구간
                    vceSuperParams = new SuperelevationParameters(itemCandidate.vceCandidateIndex);
                    vceSuperElevation.Insert(itemCandidate.vceCandidateIndex, vceSuperParams);
                    // The grade of the chosen point sets the maximum as π/2 minus atan2(|grade|,
                    // 100). A grade of 3 gives atan2 ≈ 0.02999, so the maximum is ≈ 1.5408.
                    vceSuperParams.MaximumSuperelevation = Math.PI / 2
                        - Math.Atan2(Math.Abs(spviPntList[candidateIndex2].Grade), 100.0);
                    // Later settings are made on the parameters object returned by GetParameters
                    // for this candidate's index.
                    vceSuperParams = vceSuperElevation.GetParameters(itemCandidate.vceCandidateIndex);

                    // The transition is widened past the candidate by 20% of each runoff length.
                    // An end at 300 with a departure runoff of 40 gives 308.
                    double departureRunoffInCurveStationDistance =
                        itemCandidate.vceCandidate.EndStationDistance
                        + itemCandidate.vceCandidate.DepartureRunoffLength * 0.2;
                    double approachRunoffInCurveStationDistance;

                    // The approach side is widened the same way but never starts before the
                    // alignment's start. A begin of 150 with an approach runoff of 50 gives 140,
                    // but with CumulativeDist at 145 it becomes 145.
                    if (itemCandidate.vceCandidate.BeginStationDistance
                        - itemCandidate.vceCandidate.ApproachRunoffLength * 0.2 < cumulativeDist)
                    {
                        approachRunoffInCurveStationDistance = cumulativeDist;
                    }
                    else
                    {
                        approachRunoffInCurveStationDistance =
                            itemCandidate.vceCandidate.BeginStationDistance
                            - itemCandidate.vceCandidate.ApproachRunoffLength * 0.2;
                    }
                    // The departure side is likewise cut off at the alignment's end distance.
                    if (departureRunoffInCurveStationDistance > maxCumulativeDist)
                    {
                        departureRunoffInCurveStationDistance = maxCumulativeDist;
                    }
                    // The in-curve stations keep the candidate's own begin and end, while only the
                    // super-transition stations use the widened, clamped values.
                    vceSuperParams.ApproachRunoffInCurveStationDistance =
                        itemCandidate.vceCandidate.BeginStationDistance;
                    vceSuperParams.DepartureRunoffInCurveStationDistance =
                        itemCandidate.vceCandidate.EndStationDistance;

                    vceSuperParams.SetBeginSuperTransitionStationDistance(approachRunoffInCurveStationDistance);
                    vceSuperParams.SetEndSuperTransitionStationDistance(departureRunoffInCurveStationDistance);
                }
                // True is returned only once every candidate has had parameters inserted.
                return true;
            }
            catch (Exception ex) { }
            return false;
        }
        /// <summary>
        /// 변화구간 리스트 취득 함수
        /// </summary>
        /// <returns>SPVIPntList</returns>
        internal List<SPVIPnt> GetSuperelevationCandidate()
        {
            //변화구간 종단변화리스트
            List<SPVIPnt> curvedPntlist = null;
            //선형별 CPVI 중 구배점 히스토리 중 "구배점"
            if (CpviList
                .Where(x => x.IsSide == "G").Count()
                == 1)
            {
                //선형별 CPVI 중 구배점 히스토리 중 마지막
                if (CpviList
                .Where(x => x.IsSide == "S").Count()
                == 1)
                {
                    // First pattern: when exactly one "G" and exactly one "S" entry exist, the
                    // points of the first "A" entry are filtered through FirstPntInter. If no "A"
                    // entry exists, First throws to the caller.
                    curvedPntlist = CpviList
                    .Where(x => x.IsSide == "A")
                    .First()
                    .SPVIPntList
                    .Where(FirstPntInter)
                    .ToList();
                }
            }
            // The second pattern is tried only when the first did not apply; a first-pattern
            // result that is an empty list still counts as a result.
            if (curvedPntlist == null)
            {
                if (CpviList
                    .Where(x => x.IsSide == "S").Count()
                    == 1)
                {
                    if (CpviList
                        .Where(x => x.IsSide == "L").Count()
                        == 1)
                    {
                        if (CpviList
                        .Where(x => x.IsSide == "A").Count()
                        == 1)
                        {
                            if (CpviList
                            .Where(x => x.IsSide == "V").Count()
                            == 1)
                            {
                                // Second pattern: exactly one each of "S", "L", "A" and "V"
                                // entries, with the "A" points filtered through LastPntInter.
                                curvedPntlist = CpviList
                                .Where(x => x.IsSide == "A")
                                .First()
                                .SPVIPntList
                                .Where(LastPntInter)
                                .ToList();
                            }
                        }
                    }
                }
            }
            if (curvedPntlist == null)
            {
                return null;
            }
            // Removes only the run of points directly after i whose grade is within 0.008 of point
            // i's grade. Grades 2.0, 2.005, 2.0, 3.0, 2.0 become 2.0, 3.0, 2.0, and each kept
            // point's distance is the first of its run.
            for (int i = 0; i < curvedPntlist.Count; i++)
            {
                //i 다음의 같은 구배 항목 제거
                for (int j = i + 1;
                    j < curvedPntlist.Count
                    && realEq(curvedPntlist[i].Grade, curvedPntlist[j].Grade);)
                {
                    curvedPntlist.RemoveRange(j, 1);
                }
            }
            return curvedPntlist;
        }
        /// <summary>
        /// ReferenceLocation 내부 설정 함수
        /// </summary>
        /// <param name="vceHorizon"></param>
        /// <returns>-</returns>
        private bool SetReferenceLocation(HorizontalAlignment vceHorizon)
        {
            try
            {
                // The reference station is the plan's cumulative distance, and the reference point
                // is the first element point with X and Y swapped into Point3D. An empty
                // ElementPntsList makes First throw, and the method returns false.
                vceHorizon.ReferenceStation = CumulativeDist;
                vceHorizon.ReferenceLocation = new Point3D(
                    ElementPntsList.First().Y,
                    ElementPntsList.First().X,
                    0);
                return true;
            }
            catch (Exception ex) { }
            return false;
        }
        /// <summary>
        /// 선형별 요소 설정 함수
        /// </summary>
        /// <param name="vceHorizon"></param>
        /// <returns>-</returns>
        private bool SetGmElementList(HorizontalAlignment vceHorizon)
        {
            try
            {
                // Each geometry element takes its start and end from ElementPntsList through
                // GetElementPnt. The chord between them gives the line bearing and serves as the
                // length whenever the element's own length is NaN. Elements are appended in list
                // order, so each one continues from the end of the previous one.
                Pnts elementPnt1;
                Pnts elementPnt2;
                foreach (var item in this.GmElementList)
                {
                    Point3D elmentPoint3D1 = new Point3D();
                    Point3D elmentPoint3D2 = new Point3D();
                    item.GetElementPnt(ElementPntsList, out elementPnt1, out elementPnt2);
                    // X and Y are swapped into Point3D as in SetReferenceLocation, so the chord
                    // azimuth is computed in the same frame as the reference location.
                    elmentPoint3D1
                        = new Point3D(elementPnt1.Y, elementPnt1.X, 0);
                    elmentPoint3D2
                        = new Point3D(elementPnt2.Y, elementPnt2.X, 0);
                    //요소의 방위와 길이를 출력합니다.
                    Vector3D tempVector = new Vector3D(ref elmentPoint3D1, ref elmentPoint3D2);
                    //요소가 직선일경우
                    if (item.GeometryType == GmElement.eGeometryType.Line)
                    {
                        Distance tempDist = (Distance)((GmElement_Line)item).Length;
                        if (double.IsNaN(tempDist.Value))
                        {
                            tempDist = (Distance)tempVector.Length;
                        }
                        // A line's bearing comes straight from the chord's azimuth measured from
                        // north.
                        Bearing tempAngle = Bearing.FromNorthAzimuth(tempVector.Azimuth);
                        vceHorizon.AppendLine(tempAngle, tempDist);
                    }
                    //요소가 곡선일경우
                    else if (item.GeometryType == GmElement.eGeometryType.Curve)
                    {
                        Distance tempDist = (Distance)((GmElement_Curve)item).Length;
                        if(double.IsNaN(tempDist.Value))
                        {
                            tempDist = (Distance)tempVector.Length;
                        }
                        Direction tempDir = ((GmElement_Curve)item).GetDirection;
                        ArcRadius tempRadius = (ArcRadius)((GmElement_Curve)item).Radius;
                        // An arc goes through the same spiral search as a clothoid, with equal
                        // start and end radius, to find its starting bearing.
                        Bearing tempAngle =
                                AddSpiral(vceHorizon, elmentPoint3D1, elmentPoint3D2, tempRadius, tempRadius, tempDir, tempDist);
                        vceHorizon.AppendArc(tempAngle, tempDist, tempRadius, tempDir);
                    }
                    //요소가 경사곡선일경우
                    else if (item.GeometryType == GmElement.eGeometryType.Clothoid)
                    {
                        Distance tempDist = (Distance)((GmElement_Clothoid)item).Length;
                        ArcRadius EndRadius
                           = new ArcRadius(((GmElement_Clothoid)item).EndRadius);
                        ArcRadius StartRadius
                            = new ArcRadius(((GmElement_Clothoid)item).StartRadius);
                        Direction direction = ((GmElement_Clothoid)item).GetDirection;
                        if (double.IsNaN(tempDist.Value))
                        {
                            tempDist = (Distance)tempVector.Length;
                        }
                        // A zero radius at either end is replaced by 90000, so AddSpiral and
                        // AppendSpiral are always given nonzero radii.
                        if (StartRadius.Value == 0.0)
                        {
                            StartRadius.Value = 90000;
                        }
                        if (EndRadius.Value == 0.0)
                        {
                            EndRadius.Value = 90000;
                        }
                        Bearing tempAngle =
                            AddSpiral(vceHorizon, elmentPoint3D1, elmentPoint3D2, StartRadius, EndRadius, direction, tempDist);
                        vceHorizon.AppendSpiral(
                            tempAngle, tempDist,
                            StartRadius, EndRadius, direction);
                    }
                }
                return true;
            }
            catch (Exception ex) { }
            return false;
        }
        /// <summary>
        /// 진폭변환(Spiral) 곡선 Bearing 추가 함수
        /// </summary>
        /// <param name="alignment">수평선형 객체</param>
        /// <param name="startPoint">진폭변환(Spiral) 시점</param>
        /// <param name="endPoint">진폭변환(Spiral) 종점</param>
        /// <param name="startRadius">진폭변환(Spiral) 시점 회전반경</param>
        /// <param name="endRadius">진폭변환(Spiral) 종점 회전반경</param>
        /// <param name="curveDirection">진폭변환Dir 방향</param>
        /// <param name="length">길이</param>
        /// <returns>Brimeto.Vce.Alignment.Parameters.Bearing</returns>
        private Bearing AddSpiral(HorizontalAlignment alignment, Point3D startPoint, Point3D endPoint, ArcRadius startRadius, ArcRadius endRadius, Direction curveDirection, Distance length)
        {
            // Searches for the spiral length whose local chord, the distance from the spiral
            // origin to the computed point, matches the straight distance between the element's
            // start and end points.
            double TargetCurveLength = Line2D.Length(ref startPoint, ref endPoint);
            double StartRadius = (double)startRadius;
            double PositionOnSpiralLength = (double)length;
            double speed = 0;
            double EndRadius = (double)endRadius;
            Point3D point = new Point3D();
            Spiral.PositionOnSpiral
                (alignment.CurveProperties, SpiralSubType.Clothoid, (double)startRadius, (double)endRadius,
                (double)length, (double)length, out double direction, ref point);
            double tReal = Math.Sqrt(point.X * point.X + point.Y * point.Y);
            // Speed is negative min(radius)/1000, or positive min(radius)/1,000,000 when the
            // spiral chord is shorter than the target. A minimum radius of 500 gives -0.5 or
            // +0.0005.
            speed = -Math.Min(StartRadius, EndRadius) / 1000;
            if (tReal < TargetCurveLength)
            {
                speed = -speed * 0.001;
            }
            Math.Sign(speed);
            // The first 48 steps move the length by 0.008 toward the target chord, so the length
            // can shift by at most 0.384 in total. The last two steps move both radii by speed
            // instead. The match test runs only after each adjustment.
            for (int iteration = 0; iteration < 50; iteration++)
            {
                if (iteration < 48)
                {
                    if (tReal < TargetCurveLength)
                    {
                        PositionOnSpiralLength += 0.008;
                    }
                    else
                    {
                        PositionOnSpiralLength -= 0.008;
                    }
                }
                else
                {
                    StartRadius += speed;
                    EndRadius += speed;
                }
                //진폭변환(Spiral) 곡선 계산
                Spiral.PositionOnSpiral(alignment.CurveProperties, SpiralSubType.Clothoid,
                    StartRadius, EndRadius, PositionOnSpiralLength, PositionOnSpiralLength, out direction, ref point);
                //리얼만큼 제곱근으로 변환      
                tReal = Math.Sqrt(point.X * point.X + point.Y * point.Y);
                // Until the chord is within 0.008 of the target the search continues, and after 50
                // steps without a match the method returns null.
                if (!(Math.Abs(tReal - TargetCurveLength) < 0.008))
                {
                    continue;
                }

                var tempNode = alignment.ComputePolySeg().LastNode;
                if (tempNode != null)
                {
                    var stationToCompare = tempNode.Station;
                }
                //벡터 연산
                Vector3D tempVector2_1 = new Vector3D(ref startPoint, ref endPoint);
                // The local chord's angle is the turn between the spiral's starting tangent and
                // its chord. With an infinite end radius the returned direction minus that angle
                // is used instead.
                Vector3D tempVector2_2 = new Vector3D(point.X, point.Y);
                double tempDir2 = tempVector2_2.Angle;
                if (double.IsInfinity(EndRadius))
                {
                    tempDir2 = direction - tempDir2;
                }
                // The starting bearing is the real chord's azimuth plus that angle, or minus it
                // for a counterclockwise curve.
                return Bearing.FromNorthAzimuth(tempVector2_1.Azimuth
                    + (tempDir2 * ((curveDirection == Direction.CounterClockwise) ? -1 : 1)));
            }
            return null;
        }
        /// <summary>
        /// 기본 횡단 경사 값
        /// </summary>
        internal static readonly double m_defaultNormalSlope = Math.PI / 2
                - Math.Atan2(5.5, 100.0);
        /// <summary>
        /// 실수 계산 함수
        /// </summary>
        /// <param name="lower">비교할 x1</param>
        /// <param name="value">비교할 x</param>
        /// <param name="upper">비교할 x2</param>
        /// <returns></returns>
        private bool realIn(double lower, double value, double upper)
        {
            // True when value lies within 0.008 of lower, strictly between the bounds, or within
            // 0.008 of upper. With bounds 10 and 20, 9.995 and 20.005 pass and 20.01 fails.
            if (!realEq(lower, value))
            {
                if (lower < value)
                {
                    if (value < upper)
                    {
                        return true;
                    }
                }
                return realEq(value, upper);
            }
            return true;
        }

        /// <summary>실수 계산 함수</summary>
        /// <param name="a">비교할 x1</param>
        /// <param name="b">비교할 x2</param>
        /// <returns></returns>
        internal Func<double, double, bool> realEq =
            (x1, x2) => Math.Abs(x1 - x2) < 0.008;
        /// <summary>
        /// 선형별 고정 중심점 범위 검사함수 1차
        /// </summary>
        /// <param name="point">비교값</param>
        /// <returns></returns>
        private bool FirstPntInter(SPVIPnt point)
        {
            // A point is kept only when the first "G" entry has exactly one point within 0.008 of
            // its distance and with the opposite grade. For example, (120, 2.5) matches (120.004,
            // -2.5), and two such matches reject it.
            return this.CpviList.Where(x => x.IsSide == "G").First()
                .SPVIPntList.Where(a2
                => this.realEq(point.CumulativeDist, a2.CumulativeDist)
                && this.realEq(point.Grade, -a2.Grade)).Count()
                == 1;
        }
        /// <summary>
        /// 선형별 고정 중심점 범위 검사함수 2차
        /// </summary>
        /// <param name="point">비교값</param>
        /// <returns></returns>
        private bool LastPntInter(SPVIPnt point)
        {
            // The checks run in order: exactly one "S" point with the same distance and grade,
            // then exactly one "L" point with the opposite grade, then exactly one "V" point with
            // the opposite grade. All tolerances are 0.008.
            if (this.CpviList
                .Where(x => x.IsSide == "S")
                .First()
                .SPVIPntList
                .Where(a2
                => this.realEq(point.CumulativeDist, a2.CumulativeDist)
                && this.realEq(point.Grade, a2.Grade)).Count()
                == 1)
            {
                if (this.CpviList
                    .Where(x => x.IsSide == "L").First()
                    .SPVIPntList
                    .Where(a2
                    => this.realEq(point.CumulativeDist, a2.CumulativeDist)
                    && this.realEq(point.Grade, -a2.Grade)).Count()
                    == 1)
                {
                    return this.CpviList
                        .Where(x => x.IsSide == "V").First()
                        .SPVIPntList
                        .Where(a2
                        => this.realEq(point.CumulativeDist, a2.CumulativeDist)
                        && this.realEq(point.Grade, -a2.Grade)).Count()
                        == 1;
                }
            }
            // Reached when the "S" or "L" check finds zero or more than one match.
            return false;
        }
        /// <summary>
        /// 수평 선형 데이터 열거형(Ip, Segment) - [ Ip, Segment ]
        /// </summary>  
        public enum eMethodType
        {
            /// <summary>
            /// Ip
            /// </summary>
            Ip,
            /// <summary>
            /// Segment
            /// </summary>
            Segment,
        }
    }
}
