/*
 * Holds one measured point read from an XML element: its name, target, control section, cumulative
 * distance, CL offset, timestamp, description and 3D coordinates. SetXElement fills the string,
 * date and double properties from attributes, then parses the element's text as space-separated X,
 * Y and Z values into Value, reporting success as a bool instead of throwing. Two progress
 * delegates can be passed to the constructor or attached through events whose add and remove use a
 * lock-free compare-and-swap loop.
 */
namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver2
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Linq;
	using Brimeto.Vce.Geometry;
	using Brimeto.Sdk;

	internal class MeasurePnt : Schemer, IHasVersion
	{

		#region イベント・デリゲート関連

		private DlgProgress xmlProgressEvent;
		public event DlgProgress XmlProgressEvent
		{
			// Delegate.Combine builds a new delegate, and CompareExchange stores it only if the
			// field still holds the one that was read; otherwise the loop retries with the newer
			// value, so handlers added from two threads at once are not lost.
			add
			{
				DlgProgress temp1, temp2;
				temp1 = this.xmlProgressEvent;
				do
				{
					temp2 = temp1;
					temp1 = System.Threading.Interlocked.CompareExchange(ref this.xmlProgressEvent, (DlgProgress)System.Delegate.Combine(temp2, value), temp1);
				} while (temp1 != temp2);
			}
			remove
			{
				DlgProgress temp1, temp2;
				temp1 = this.xmlProgressEvent;
				do
				{
					temp2 = temp1;
					temp1 = System.Threading.Interlocked.CompareExchange(ref this.xmlProgressEvent, (DlgProgress)System.Delegate.Remove(temp2, value), temp1);
				} while (temp1 != temp2);
			}
		}

		/// <summary>
		/// Same lock-free add and remove pattern as XmlProgressEvent, kept on a separate field so
		/// the two events never share handlers.
		/// </summary>
		private DlgProgress calcProgressEvent;
		public event DlgProgress CalcProgressEvent
		{
			add
			{
				DlgProgress temp1, temp2;
				temp1 = this.calcProgressEvent;
				do
				{
					temp2 = temp1;
					temp1 = System.Threading.Interlocked.CompareExchange(ref this.calcProgressEvent, (DlgProgress)System.Delegate.Combine(temp2, value), temp1);
				} while (temp1 != temp2);
			}
			remove
			{
				DlgProgress temp1, temp2;
				temp1 = this.calcProgressEvent;
				do
				{
					temp2 = temp1;
					temp1 = System.Threading.Interlocked.CompareExchange(ref this.calcProgressEvent, (DlgProgress)System.Delegate.Remove(temp2, value), temp1);
				} while (temp1 != temp2);
			}
		}

		#endregion


		#region プロパティ定義

		public string Version
		{
			get { return "2.0"; }
		}

		private string pntName;
		public string PntName
		{
			set { this.pntName = value; }
			get { return this.pntName; }
		}

		private double controlSect;
		public double ControlSect
		{
			set { this.controlSect = value; }
			get { return this.controlSect; }
		}

		private string targetPnt;
		public string TargetPnt
		{
			set { this.targetPnt = value; }
			get { return this.targetPnt; }
		}

		private double cumulativeDist;
		public double CumulativeDist
		{
			set { this.cumulativeDist = value; }
			get { return this.cumulativeDist; }
		}

		private double clOffset;
		public double CLOffset
		{
			set { this.clOffset = value; }
			get { return this.clOffset; }
		}

		private DateTime timeStamp;
		public DateTime TimeStamp
		{
			set { this.timeStamp = value; }
			get { return this.timeStamp; }
		}

		private string description;
		public string Desc
		{
			set { description = value; }
			get { return this.description; }
		}

		private Point3D value;
		public Point3D Value
		{
			set { this.value = value; }
			get { return this.value; }
		}


		#endregion


		public MeasurePnt()
		{
			// コンストラクタの初期化
			PntName = string.Empty;
			CLOffset = 0;
			CumulativeDist = 0;
			ControlSect = 0;
			Desc = string.Empty;
			TargetPnt = string.Empty;
			this.calcProgressEvent = null;
			this.xmlProgressEvent = null;
			// Zero ticks, the earliest DateTime, is the value kept until SetXElement reads a
			// timestamp.
			TimeStamp = new DateTime(0);
			Value = Point3D.Undefined;
		}

		public MeasurePnt(DlgProgress xmlProgressEvent, DlgProgress calcProgressEvenw)
			:this()
		{
			// Assigned directly, overwriting the nulls set by this(); no other thread can see the
			// object yet, so the compare-and-swap loop is not needed here.
			this.xmlProgressEvent = xmlProgressEvent;
			this.calcProgressEvent = calcProgressEvenw;
		}

		/// <summary>XMLの要素から取得した必要な値を設定します</summary>
		/// <param name="myXElem">XML要素</param>
		/// <param name="xmlNameSpaces">署名内のすべての名前空間</param>
		public override bool SetXElement(XElement myXElem, List<XNamespace> xmlNameSpaces)
		{
			// Any exception from the attribute readers or number parsing returns false; properties
			// assigned before the failure keep their new values while Value stays unchanged.
			try
			{
				PntName = XmlAccesser.GetAttributeValStr(myXElem, "pntName");
				TargetPnt = XmlAccesser.GetAttributeValStr(myXElem, "targetPnt");
				TimeStamp = XmlAccesser.GetAttributeValDate(myXElem, "timeStamp");
				Point3D point = new Point3D();
				ControlSect = XmlAccesser.GetAttributeValDbl(myXElem, "controlSect");
				string[] s = myXElem.Value.Split(' ');
				CumulativeDist = XmlAccesser.GetAttributeValDbl(myXElem, "cumulativeDist");
				CLOffset = XmlAccesser.GetAttributeValDbl(myXElem, "clOffset");
				Desc = XmlAccesser.GetAttributeValStr(myXElem, "desc");

				for(int i = 0; i < s.Length; i++)
				{
					string t = s[i];
					switch(i)
					{
						case 0:
							point.X = Convert.ToDouble(t);
							break;

						case 1:
							point.Y = Convert.ToDouble(t);
							break;

						case 2:
							point.Z = Convert.ToDouble(t);
							break;
					}
				}

				Value = point;
				// 正常終了、値の取得に成功
				return true;
			}
			catch(Exception)
			{
				// 何かがおかしかった
				return false;
			}
		}
	}
}
