using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Brimeto.Vce.Alignment.Parameters;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
	/// <summary>
	/// geometry 요소의 Name속성입니다.
	/// </summary>
	public class GmElement_Clothoid : GmElement
	{
		/// <summary>
		/// CW/CCW
		/// </summary>
		public enum DirectionType
		{
			Cw, Ccw
		}

		/// <summary>
		/// 클로소이드는 항상 클로소이드 입니다.
		/// </summary>
		public override eGeometryType GeometryType { get { return eGeometryType.Clothoid; } }
		/// <summary>
		/// GetDirection.
		/// </summary>
		public Direction GetDirection
		{
			get 
			{
				if (Direction == DirectionType.Ccw)
					return Brimeto.Vce.Alignment.Parameters.Direction.LEFT;
				else if (Direction == DirectionType.Cw)
					return Brimeto.Vce.Alignment.Parameters.Direction.RIGHT;
				else
					return Brimeto.Vce.Alignment.Parameters.Direction.UNKNOWN;
			}
		}
		/// <summary>
		/// 완화곡선 방향계수. (cw : 시계, ccw : 반시계)
		/// </summary>
		private DirectionType _Direction;
		/// <summary>
		/// 완화곡선 시점 곡선반경.
		/// </summary>
		private double _StartRadius;
		/// <summary>
		/// 완화곡선 종점 곡선반경.
		/// </summary>
		private double _EndRadius;
		/// <summary>
		/// 완화곡선 파라미터.
		/// </summary>
		private double _A;
		/// <summary>
		/// 완화곡선 시점~종점 길이
		/// </summary>
		private double _Length;

		/// <summary>
		/// 완화곡선 방향계수. (cw : 시계, ccw : 반시계)
		/// </summary>
		public DirectionType Direction { get { return _Direction; } set { _Direction = value; } }
		/// <summary>
		/// 완화곡선 시점 곡선반경.
		/// </summary>
		public double StartRadius { get { return _StartRadius; } set { _StartRadius = value; } }
		/// <summary>
		/// 완화곡선 종점 곡선반경.
		/// </summary>
		public double EndRadius { get { return _EndRadius; } set { _EndRadius = value; } }
		/// <summary>
		/// 완화곡선 파라미터.
		/// </summary>
		public double A { get { return _A; } set { _A = value; } }
		/// <summary>
		/// 완화곡선 시점~종점 길이
		/// </summary>
		public double Length { get { return _Length; } set { _Length = value; } }

		/// <summary>
		/// 생성자입니다.
		/// </summary>
		public GmElement_Clothoid()
			: base()
		{
			this.Direction = DirectionType.Ccw;
			this.StartRadius = 0;
			this.EndRadius = 0;
			this.A = 0;
			this.Length = 0;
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
				base.SetXElement(xElement.Parent, nSpaceList);

				string direct = XmlAccesser.GetAttributeValStr(xElement, "DIRECT").ToUpper();
				if ("CW" == direct)
					this.Direction = DirectionType.Cw;
				else if ("CCW" == direct)
					this.Direction = DirectionType.Ccw;

				this.StartRadius = XmlAccesser.GetAttributeValDbl(xElement, "RADIUS");
				this.EndRadius = XmlAccesser.GetAttributeValDbl(xElement, "E_RADIUS");
				this.A = XmlAccesser.GetAttributeValDbl(xElement, "A");
				this.Length = XmlAccesser.GetAttributeValDbl(xElement, "LENGTH");
				this.ChildName = XmlAccesser.GetAttributeValStr(xElement, "GEO_NAME");

				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
