/*
 * Holds one road route's name, classification, design speed and traffic volume as strings, plus
 * its horizontal alignments, all filled from one XML element. SetXElement reads the four
 * attributes, then walks each element returned for AlignmentsList and, inside each, each Alignment
 * element. For every Alignment element it builds an Alignment that is handed the same two progress
 * callbacks and adds it to the list. The callbacks must therefore be set before SetXElement runs.
 * Any exception stops loading and returns false, keeping whatever was already read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
	/// <summary>
	/// 路線幾何
	/// </summary>
	public class RoadGm : Schemer
	{
		/// <summary>
		/// 路線名称
		/// </summary>
		public string RouteName { get; set; }

		/// <summary>
		/// 道路区分
		/// </summary>
		public string Classification{ get; set; }

		/// <summary>
		/// 設計速度
		/// </summary>
		public string DesignSpeed { get; set; }

		/// <summary>
		/// 交通量
		/// </summary>
		public string TrafficVolume { get; set; }

		/// <summary>
		/// 平面線形
		/// </summary>
		public List<Alignment> AlignmentsList { get; set; }

		/// <summary>
		/// XML読み込み時の進捗状況表示用のデリゲート
		/// </summary>
		public event DlgProgress XmlProgressEvent;

		/// <summary>
		/// 座標演算時の進捗状況表示用のデリゲート
		/// </summary>
		public event DlgProgress CalcProgressEvent;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RoadGm() : base()
		{
			RouteName = string.Empty;
			Classification = string.Empty;
			DesignSpeed = string.Empty;
			TrafficVolume = string.Empty;
			// The list starts empty and SetXElement only appends to it, so loading the same object
			// twice adds the alignments again.
			AlignmentsList = new List<Alignment>();
			XmlProgressEvent = null;
			CalcProgressEvent = null;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="xmlProgressEvent"></param>
		/// <param name="calcProgressEvent"></param>
		public RoadGm(DlgProgress xmlProgressEvent, DlgProgress calcProgressEvent) : this()
		{
			// The chained parameterless constructor runs first, so the defaults are set before the
			// callbacks are stored.
			this.XmlProgressEvent = xmlProgressEvent;
			this.CalcProgressEvent = calcProgressEvent;
		}

		/// <summary>
		/// XElementからデータ設定
		/// </summary>
		/// <param name="xElement"></param>
		/// <param name="nSpaceList"></param>
		/// <returns></returns>
		public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
		{
			try
			{
				this.RouteName = XmlAccesser.GetAttributeValStr(xElement, "RouteName");

				this.Classification = XmlAccesser.GetAttributeValStr(xElement, "Classification");

				this.TrafficVolume = XmlAccesser.GetAttributeValStr(xElement, "TrafficVolume");

				this.DesignSpeed = XmlAccesser.GetAttributeValStr(xElement, "DesignSpeed");

				// AlignmentsList
				foreach (XElement amsEle in XmlAccesser.MoveElements(xElement, "AlignmentsList", nSpaceList))
				{
					// AlignmentsListの直下にある、Alignmentのみ取得する
					foreach (XElement amEle in XmlAccesser.MoveElements(amsEle, "Alignment", nSpaceList))
					{
						Alignment al = new Alignment(XmlProgressEvent, CalcProgressEvent);
						al.SetXElement(amEle, nSpaceList);
						this.AlignmentsList.Add(al);
					}
				}
				
				// True means every attribute read and every alignment was built without an
				// exception.
				return true;
			}
			catch (Exception)
			{
				// Fields and alignments read before the exception stay in place.
				return false;
			}
		}
	}
}
