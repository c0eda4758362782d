/*
 * Builds a version 2.0 measure-point set from an XML element. SetXElement copies the header
 * attributes into this object and its base class, then turns each "目地鉄筋測定座標" child into a
 * MeasurePnt and appends it to MeasurePntList. The XML progress delegate is wrapped so that its
 * message names the current point and the total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver2
{
    class MeasurePnts : GARTEBEX.Data.Converter.TSFormControlData.Schemer.MeasurePnts, IHasVersion
	{
        public event Schemer.DlgProgress XmlProgressEvent;
        public event Schemer.DlgProgress CalcProgressEvent;

		public string Version
		{
			get { return "2.0"; }
		}

		/// <summary>工事名</summary>
		public string Koujimei { get; set; }
		/// <summary>測定者</summary>
		public string Sokuteisha { get; set; }
        /// <summary>目地鉄筋測定座標リスト</summary>
        public List<MeasurePnt> MeasurePntList { get; set; }

        public MeasurePnts()
		{
			this.Koujimei = string.Empty;
			this.Sokuteisha = string.Empty;
			this.MeasurePntList = new List<MeasurePnt>();
			this.XmlProgressEvent = null;
			this.CalcProgressEvent = null;
		}
		/// <summary>
		/// Chains to the parameterless constructor first, so the strings and list are initialised
		/// before the delegates are stored.
		/// </summary>
		public MeasurePnts(Schemer.DlgProgress xmlProgress, Schemer.DlgProgress calcProgress) : this()
		{
			this.XmlProgressEvent = xmlProgress;
			this.CalcProgressEvent = calcProgress;
		}

		public override bool SetXElement(XElement zumenData, List<XNamespace> list)
		{
			try
			{
				base.Classification = XmlAccesser.GetAttributeValStr(zumenData, "分類");
				this.Koujimei = XmlAccesser.GetAttributeValStr(zumenData, "工事名");
				this.Sokuteisha = XmlAccesser.GetAttributeValStr(zumenData, "測定者");
				// The child sequence is enumerated here only to get the total for the progress
				// text, and then enumerated again by the loop below.
				int mpCount = XmlAccesser.MoveElements(zumenData, "目地鉄筋測定座標", list).Count();
				this.Desc = XmlAccesser.GetAttributeValStr(zumenData, "登録コメント");
				int i = 1;
				this.RefAlign = XmlAccesser.GetAttributeValStr(zumenData, "平面線形No.");
				Schemer.DlgProgress pointProgress = null;
				foreach (XElement el in XmlAccesser.MoveElements(zumenData, "目地鉄筋測定座標", list))
				{
					if (pointProgress == null)
					{
						// Built once and shared by every point. It captures i rather than copying
						// it, so the text shows whichever point is being read when the delegate
						// fires; with three points, a call during the second reads "2 / 3". The
						// caller's own msg argument is discarded.
						pointProgress = (msg, cur, max) => this.XmlProgressEvent(string.Format("目地鉄筋測定座標箇所 : {0} / {1}", i, mpCount), cur, max);
					}
					MeasurePnt mp = new MeasurePnt(pointProgress, this.CalcProgressEvent);
					mp.SetXElement(el, list);
					this.MeasurePntList.Add(mp);
					i++;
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
