using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
	/// <summary>
	/// 좌표 단일 객체 Class입니다.
	/// </summary>
	public class CRS : Schemer
	{
		/// <summary>
		/// 좌표계 명
		/// </summary>
		private string _CRSName;
		/// <summary>
		/// 지오데틱 기준
		/// </summary>
		private GeodeticDatum _GeodeticDatum;
		/// <summary>
		/// 수직 기준
		/// </summary>
		private VerticalDatum _VerticalDatum;
		/// <summary>
		/// 수평좌표계
		/// </summary>
		private HorizontalCoordinateSystem _HorizontalCoordinateSystem;
		/// <summary>
		/// 수직좌표계
		/// </summary>
		private VerticalCoordinateSystem _VerticalCoordinateSystem;
		/// <summary>
		/// Remark
		/// </summary>
		private Remark _Remark;

		/// <summary>
		/// 좌표계 명
		/// </summary>
		public string CRSName
		{
			get { return _CRSName; }
			set { _CRSName = value; }
		}
		/// <summary>
		/// 지오데틱 기준
		/// </summary>
		public GeodeticDatum GeodeticDatum
		{
			get { return _GeodeticDatum; }
			set { _GeodeticDatum = value; }
		}
		/// <summary>
		/// 수직 기준
		/// </summary>
		public VerticalDatum VerticalDatum
		{
			get { return _VerticalDatum; }
			set { _VerticalDatum = value; }
		}
		/// <summary>
		/// 수평좌표계
		/// </summary>
		public HorizontalCoordinateSystem HorizontalCoordinateSystem
		{
			get { return _HorizontalCoordinateSystem; }
			set { _HorizontalCoordinateSystem = value; }
		}
		/// <summary>
		/// 수직좌표계
		/// </summary>
		public VerticalCoordinateSystem VerticalCoordinateSystem
		{
			get { return _VerticalCoordinateSystem; }
			set { _VerticalCoordinateSystem = value; }
		}
		/// <summary>
		/// Remark
		/// </summary>
		public Remark Remark
		{
			get { return _Remark; }
			set { _Remark = value; }
		}

		/// <summary>
		/// 생성자입니다.
		/// </summary>
		public CRS()
		{
			CRSName = string.Empty;

			GeodeticDatum = new GeodeticDatum();
			VerticalDatum = new VerticalDatum();
			VerticalCoordinateSystem = new VerticalCoordinateSystem();
			HorizontalCoordinateSystem = new HorizontalCoordinateSystem();
			Remark = new Remark();
		}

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
				this.CRSName = XmlAccesser.GetAttributeValStr(xElement, "Name");

				this.VerticalDatum.SetXElement(XmlAccesser.MoveElement(xElement, "VerticalDatum", nSpaceList), nSpaceList);
				this.GeodeticDatum.SetXElement(XmlAccesser.MoveElement(xElement, "GeodeticDatum", nSpaceList), nSpaceList);
				this.Remark.SetXElement(XmlAccesser.MoveElement(xElement, "Remark", nSpaceList), nSpaceList);
				this.VerticalCoordinateSystem.SetXElement(XmlAccesser.MoveElement(xElement, "VerticalCoordinateSystem", nSpaceList), nSpaceList);
				this.HorizontalCoordinateSystem.SetXElement(XmlAccesser.MoveElement(xElement, "HorizontalCoordinateSystem", nSpaceList), nSpaceList);

				return true;
			}
			catch
			{
				return false;
			}
		}
	}

	/// <summary>
	/// 좌표 집합 객체 Class 입니다.
	/// </summary>
	public class CRSs : Schemer
	{
		/// <summary>
		/// 좌표계 객체 리스트
		/// </summary>
		private List<CRS> _CRSList;

		/// <summary>
		/// 생성자입니다.
		/// </summary>
		public CRSs()
		{
			CRSList = new List<CRS>();
		}

		/// <summary>
		/// 좌표계 객체 리스트
		/// </summary>
		public List<CRS> CRSList
		{
			get { return _CRSList; }
			set { _CRSList = value; }
		}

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
				CRS tmpCRS;
				foreach (XElement xEle in XmlAccesser.MoveElements(xElement, "CRS", nSpaceList))
				{
					tmpCRS = new CRS();
					tmpCRS.SetXElement(xEle, nSpaceList);
					CRSList.Add(tmpCRS);
				}

				return true;
			}
			catch
			{
				return false;
			}
		}
	}

	/// <summary>
	/// 지오데틱 기준
	/// </summary>
	public class GeodeticDatum : Schemer
	{
		private string _value;

		public string Value { get { return _value; } set { _value = value; } }

		public GeodeticDatum()
		{
			Value = string.Empty;
		}

		public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
		{
			try
			{
				Value = xElement.Value;

				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
