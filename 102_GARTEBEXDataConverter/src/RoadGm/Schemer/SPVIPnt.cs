/*
 * Holds one VIP point of a vertical alignment, made of a station label, a grade, a cumulative
 * distance, an added distance and VCL and VCR values. SetXElement reads each from an XML attribute
 * in a fixed order, and on any exception returns false.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
	/// <summary>
	/// 縦断線形データのVIPデータ
	/// </summary>
	public class SPVIPnt : Schemer
	{
		/// <summary>
		/// 追加距離
		/// </summary>
		public double AddDist { get; set; }

		/// <summary>
		/// 累積距離
		/// </summary>
		public double CumulativeDist { get; set; }

		/// <summary>
		/// 勾配
		/// </summary>
		public double Grade { get; set; }

		/// <summary>
		/// VCL
		/// </summary>
		public double VCL { get; set; }

		/// <summary>
		/// VCR
		/// </summary>
		public double VCR { get; set; }

		/// <summary>
		/// STA.NO
		/// </summary>
		public string StationNO { get; set; }

		/// <summary>
		/// Zero numbers and an empty station remain for any attribute not reached when loading
		/// fails partway.
		/// </summary>
		public SPVIPnt() : base()
		{
			this.StationNO = string.Empty;
			this.AddDist = 0.0;
			this.CumulativeDist = 0.0;
			this.Grade = 0.0;
			this.VCL = 0.0;
			this.VCR = 0.0;
		}

		/// <summary>
		/// XElementのデータを設定
		/// </summary>
		public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
		{
			try
			{
				this.StationNO = XmlAccesser.GetAttributeValStr(xElement, "StationNO");

				this.Grade = XmlAccesser.GetAttributeValDbl(xElement, "Grade");

				this.CumulativeDist = XmlAccesser.GetAttributeValDbl(xElement, "CumulativeDist");
				
				this.VCL = XmlAccesser.GetAttributeValDbl(xElement, "VCL");
				
				this.VCR = XmlAccesser.GetAttributeValDbl(xElement, "VCR");
				
				// AddDist is read last, so any earlier failure leaves it unchanged.
				this.AddDist = XmlAccesser.GetAttributeValDbl(xElement, "AddDist");
				
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
