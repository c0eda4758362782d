/*
 * Builds a version 2.0 cross-section from an XML element. SetXElement reads the cumulative
 * distance and two flags, then creates a BuildForm from each "掘削深さ" child and appends it to
 * BuildFormList.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver2
{
    class XSection : Schemer, IHasVersion
	{
        public event Schemer.DlgProgress XmlProgressEvent;
        public event Schemer.DlgProgress CalcProgressEvent;

		public string Version
		{
			get { return "2.0"; }
		}
		/// <summary>累計距離</summary>
		public double CumulativeDist { get; set; }
		/// <summary>横断追加フラグ</summary>
		public bool XSectChg { get; set; }
		/// <summary>横断注記更新フラグ</summary>
		public bool ControlSect { get; set; }

		/// <summary>掘削深さリスト</summary>
		public List<BuildForm> BuildFormList { get; set; }

		public XSection()
		{
			this.CumulativeDist = 0.0;
			this.XSectChg = false;
			this.ControlSect = false;
			this.BuildFormList = new List<BuildForm>();
			this.XmlProgressEvent = null;
			this.CalcProgressEvent = null;
		}

		public XSection(Schemer.DlgProgress xmlProgress, Schemer.DlgProgress calcProgress) : this()
		{
			this.XmlProgressEvent = xmlProgress;
			this.CalcProgressEvent = calcProgress;
		}

		public override bool SetXElement(XElement zumenData, List<XNamespace> list)
		{
			try
			{
				this.CumulativeDist = XmlAccesser.GetAttributeValDbl(zumenData, "累積距離");
				// The third argument, false, is passed as the default for each of the two flags.
				this.XSectChg = XmlAccesser.GetAttributeValBool(zumenData, "横断形状追加", false);
				this.ControlSect = XmlAccesser.GetAttributeValBool(zumenData, "横断注記ｺﾝﾄﾛｰﾙ", false);
				foreach (var el in XmlAccesser.MoveElements(zumenData, "掘削深さ", list))
				{
					// Each BuildForm receives this section's progress delegates unchanged, so
					// unlike the measure points its reports carry no per-item index.
					BuildForm buildForm = new BuildForm(this.XmlProgressEvent, this.CalcProgressEvent);
					buildForm.SetXElement(el, list);
					this.BuildFormList.Add(buildForm);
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
