/*
 * Reads one form-control target from an XML element: the work type, target point type and control
 * item attributes are mapped through fixed label tables to enums, the region and scope attributes
 * are kept as strings, and the element text is split on ';' into a list of point codes. The
 * overload that takes a parent stores it first, and GetComposedPnts needs that parent to turn each
 * stored code into the matching point in the parent's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver2
{
	class FormCtrlTarget : ValueSchemer<List<string>>, IHasVersion
	{
		public string Version { get { return "2"; } }
		static readonly Dictionary<string, eWorkTypeType> dicType = new Dictionary<string, eWorkTypeType>(){
			{"斜面切土",eWorkTypeType.RE_CutWork},
			{"斜面盛土",eWorkTypeType.RE_FillWork}};

		public enum eWorkTypeType { RE_CutWork, RE_FillWork }

		static readonly Dictionary<string, eControlItemType> dicControlItem = new Dictionary<string, eControlItemType>(){
			{"斜長",eControlItemType.SlopeLength},
			{"幅",eControlItemType.Width},
			{"高さ",eControlItemType.Height}};
		public enum eControlItemType { SlopeLength, Width, Height }


		static readonly Dictionary<string, eTargetPntTypeType> dicPnt = new Dictionary<string, eTargetPntTypeType>()
		{
			{"小段杭－法尻杭",eTargetPntTypeType.Shoulder_Toe},
			{"法尻杭－小段杭",eTargetPntTypeType.Toe_Shoulder},
			{"内杭－外杭",eTargetPntTypeType.Inner_Outer},
			{"左杭－右杭",eTargetPntTypeType.Left_Right},
			{"法面杭",eTargetPntTypeType.TargetPnt}
		};


		public enum eTargetPntTypeType { Shoulder_Toe, Toe_Shoulder, Inner_Outer, Left_Right, TargetPnt }

		eWorkTypeType workType;
		public eWorkTypeType WorkType { get { return workType; } set { workType = value; } }

		eControlItemType controlItem;
		public eControlItemType ControlItem { get { return controlItem; } set { controlItem = value; } }

		string targetScope;
		public string TargetScope { get { return targetScope; } set { targetScope = value; } }


		string targetRegio;
		public string TargetRegio { get { return targetRegio; } set { targetRegio = value; } }

		eTargetPntTypeType targetPntType;
		public eTargetPntTypeType TargetPntType { get { return targetPntType; } set { targetPntType = value; } }

		List<string> val;
		public override List<string> Val { get { return val; } set { val = value; } }

		BuildForm parent;
		public BuildForm Parent { get => parent; set => parent = value; }

		public FormCtrlTarget()
		{
			TargetScope = string.Empty;
			TargetRegio = string.Empty;
			Val = new List<string>();
		}

		public bool SetXElement(XElement xLemWhatEver, List<XNamespace> nms, BuildForm parent)
		{
			this.Parent = parent;
			return SetXElement(xLemWhatEver, nms);
		}

		public override bool SetXElement(XElement xElem, List<XNamespace> nms)
		{
			try
			{
				// A label missing from a table throws, the catch below turns that into false, and
				// any properties already assigned keep their new values.
				WorkType = dicType[xElem.GetAttributeValStr("WorkType")];
				TargetPntType = dicPnt[xElem.GetAttributeValStr("TargetPntType")];

				TargetRegio = xElem.GetAttributeValStr("TargetRegio");
				ControlItem = dicControlItem[xElem.GetAttributeValStr("ControlItem")];

				// Empty entries are kept: "A;;B" gives "A", "", "B", and empty text gives one
				// empty code.
				var vs = xElem.Value.Split(';');

				TargetScope = xElem.GetAttributeValStr("TargetScope");

				for (int i = 0; i < vs.Length; i++)
				{
					var v_ = vs[i];
					// Codes are appended, not replaced, so a second successful call adds to the
					// codes from the first.
					Val.Add(v_);
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public IEnumerable<ComposedPnt> GetComposedPnts()
		{
			// Being an iterator, this check runs only when enumeration starts, not when the method
			// is called.
			if (Parent == null) { throw new InvalidOperationException("親情報が未設定です"); }
			foreach(var code in Val)
			{
				// Single throws if a code matches no point or more than one.
				yield return Parent.ComposedPntList.Single(a=>a.Code == code);
			}
		}
	}
}
