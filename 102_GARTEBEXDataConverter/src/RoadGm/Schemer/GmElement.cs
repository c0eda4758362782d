using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
	/// <summary>
	/// geometry 요소의 Name속성입니다.
	/// </summary>
	public class GmElement : Schemer
	{
		/// <summary>
		/// GEOMETRY_GROUP 안에 타입을 나타냅니다.
		/// </summary>
		public enum eGeometryType
		{
			/// <summary>
			/// 선형
			/// </summary>
			Line,
			/// <summary>
			/// 곡선
			/// </summary>
			Curve,
			/// <summary>
			/// 완화곡선
			/// </summary>
			Clothoid
		}

		/// <summary>
		/// 객체의 타입을 리턴합니다.
		/// </summary>
		public virtual eGeometryType GeometryType { get; private set; }
		/// <summary>
		/// 객체명 입니다.
		/// </summary>
		private string _Name;
		/// <summary>
		/// 시점 참조 점입니다.
		/// </summary>
		private string _StartElementPnt;
		/// <summary>
		/// 종점 참조 점입니다.
		/// </summary>
		private string _EndElementPnt;
		/// <summary>
		/// PI참조 점입니다.
		/// </summary>
		private string _RefPI;
		/// <summary>
		/// 상세 기하 객체 이름입니다.
		/// </summary>
		private string _ChildName;

		/// <summary>
		/// 객체명 입니다.
		/// </summary>
		public string Name { get { return _Name; } set { _Name = value; } }
		/// <summary>
		/// 시점 참조 점입니다.
		/// </summary>
		public string StartElementPnt { get { return _StartElementPnt; } set { _StartElementPnt = value; } }
		/// <summary>
		/// 종점 참조 점입니다.
		/// </summary>
		public string EndElementPnt { get { return _EndElementPnt; } set { _EndElementPnt = value; } }
		/// <summary>
		/// PI참조 점입니다.
		/// </summary>
		public string RefPI { get { return _RefPI; } set { _RefPI = value; } }
		/// <summary>
		/// 상세 기하 객체 이름입니다.
		/// </summary>
		public string ChildName { get { return _ChildName; } set { _ChildName = value; } }

		/// <summary>
		/// 생성자입니다.
		/// </summary>
		public GmElement()
		{
			this.GeometryType = eGeometryType.Line;

			this.Name = string.Empty;
			this.StartElementPnt = string.Empty;
			this.EndElementPnt = string.Empty;
			this.RefPI = string.Empty;
			this.ChildName = string.Empty;
		}

		#region [Static Function]
		/// <summary>
		/// 첫번째 요소를 이용하여 GET_GROUP_TYPE,
		/// </summary>
		/// <param name="xElement"></param>
		/// <returns></returns>
		public static eGeometryType GetGeometryType(XElement xElement)
		{
			//첫번째 자식 요소의 요소명입니다.
			string XElementName = ((XElement)xElement.FirstNode).Name.LocalName.ToUpper();

			if(XElementName == "IP")
				return eGeometryType.Line;
			else if (XElementName == "CURVE")
				return eGeometryType.Curve;
			else if (XElementName == "CLOTHOID")
				return eGeometryType.Clothoid;
			else
				throw new Exception("정의되지 않은 타입의 요소입니다.");
		}
		#endregion

		/// <summary>
		/// XElement 형식으로 된 데이터를 파싱하여 속성값을 설정합니다.
		/// </summary>
		/// <param name="xElement"></param>
		/// <param name="nSpaceList"></param>
		/// <returns></returns>
		public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
		{
			try
			{
				this.Name = XmlAccesser.GetAttributeValStr(xElement, "Name");
				this.StartElementPnt = XmlAccesser.GetAttributeValStr(xElement, "StartElementPnt");
				this.EndElementPnt = XmlAccesser.GetAttributeValStr(xElement, "EndElementPnt");
				this.RefPI = XmlAccesser.GetAttributeValStr(xElement, "RefPI");
				this.ChildName = "";

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// RefPI참조 점을 반환합니다.
		/// </summary>
		/// <param name="sourceObjs"></param>
		/// <returns></returns>
		public Pnts GetReferencePiPnt(List<Pnts> sourceObjs)
		{
			if (this.RefPI == null)
				return null;
			return sourceObjs.Find(a => a.Name == this.RefPI);
		}

		/// <summary>
		/// 이름에 해당하는 <see cref="Pnts"/>를 Return 합니다.
		/// 없으면 Return null;
		/// </summary>
		/// <param name="name"></param>
		/// <param name="sourceObjs"></param>
		/// <returns></returns>
		public Pnts GetReferencePnt(string name, List<Pnts> sourceObjs)
		{
			return sourceObjs.Find(a => a.Name == name);
		}

		/// <summary>
		/// Start, End Pnt를 반환합니다.
		/// </summary>
		/// <param name="elementPnts"></param>
		/// <param name="startPnt"></param>
		/// <param name="endPnt"></param>
		public void GetElementPnt(List<Pnts> elementPnts, out Pnts startPnt , out Pnts endPnt)
		{
			startPnt = elementPnts.Where(a => a.Name == this.StartElementPnt).Single();
			endPnt = elementPnts.Where(a => a.Name == this.EndElementPnt).Single();
		}

		/// <summary>
		/// StartElementPnt 부터 EndElementPnt 까지의 중간점을 반환합니다.
		/// </summary>
		/// <param name="pnts"></param>
		/// <param name="intermediatePnts"></param>
		/// <returns></returns>
		public List<Pnts_Intermediated> GetIntermediatedPnts(List<Pnts> pnts, List<Pnts_Intermediated> intermediatePnts)
		{
			List<Pnts_Intermediated> resultIntermediatePnts = new List<Pnts_Intermediated>();

			Boolean checkPreDuplicated = false;
			Pnts startElementTmp = GetReferencePnt(this.StartElementPnt, pnts);
			Pnts endElementTmp = GetReferencePnt(this.EndElementPnt, pnts);

			foreach (Pnts_Intermediated prePnt in intermediatePnts)
			{
				if ((prePnt.X == startElementTmp.X && prePnt.Y == startElementTmp.Y) || (checkPreDuplicated == true))
				{
					// 도로폭 계산에 이용해서 시점 중복 안한다.
					if ( checkPreDuplicated == false)
					{
						resultIntermediatePnts.Add(prePnt);
						checkPreDuplicated = true;
						continue;
					}
				}

				if (prePnt.X == endElementTmp.X && prePnt.Y == endElementTmp.Y)
				{
					if (checkPreDuplicated == true)
					{
						resultIntermediatePnts.Add(prePnt);
						checkPreDuplicated = false;
						continue;
					}
				}

				if (checkPreDuplicated == true)
				{
					resultIntermediatePnts.Add(prePnt);
				}
			}

			if (resultIntermediatePnts.Count != 0 && checkPreDuplicated == false)
				return resultIntermediatePnts;
			else
				return new List<Pnts_Intermediated>();
		}
	}
}
