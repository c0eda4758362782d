/*
 * Loads version 2 cross-section data from XML into XSectionList, reporting progress per section,
 * and derives a superelevation normal cross slope from that list. SetXElement fills the list that
 * FixSuperelevationNormalSlope later reads together with the profile view's superelevation. Both
 * methods return false on any exception instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Utilities;
using static Brimeto.Vce.Geometry.Alignment2D;
using GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver2;
 
internal class XSections : GARTEBEX.Data.Converter.TSFormControlData.Schemer.XSections, IHasVersion
{ 

	public event Schemer.DlgProgress XmlProgressEvent;

	public event Schemer.DlgProgress CalcProgressEvent;

	public string Version => "2";

	public List<XSection> XSectionList { get; set; }

	public XSections()
	{
		XSectionList = new List<XSection>();
		XmlProgressEvent = null;
		CalcProgressEvent = null;
	}

	public XSections(Schemer.DlgProgress Event_XML, Schemer.DlgProgress Event_Calc)
		: this()
	{
		XmlProgressEvent = Event_XML;
		CalcProgressEvent = Event_Calc;
	}

	public override bool SetXElement(XElement xe, List<XNamespace> nsl)
	{
		try
		{
			RefAlign = xe.GetAttributeValStr("RefAlign");
			// The XS elements are counted first so each progress message can show the total.
			int xsCount = xe.MoveElements("XS", nsl).Count();
			int n = 1;
			RefVertical = xe.GetAttributeValStr("RefVertical");
			// The delegate captures n, so the section being parsed is reported: n is 1 while the
			// first XS loads and rises only after each SetXElement returns.
			Schemer.DlgProgress xmlProgress = delegate(string C, int A, int B)
			{
				XmlProgressEvent("Loading XSection " + n + " of " + xsCount, A, B);
			};
			foreach (XElement item in xe.MoveElements("XS", nsl))
			{
				XSection xSection = new XSection(xmlProgress, CalcProgressEvent);
				XSectionList.Add(xSection);
				xSection.SetXElement(item, nsl);
				n++;
			}
			return true;
		}
		catch (Exception)
		{
			return false;
		}
	}

	public bool FixSuperelevationNormalSlope(ref ProfileView PV)
	{
		try
		{
			if (XSectionList == null || XSectionList.Count == 0)
			{
				return false;
			}
			Superelevation superelevation = PV.GetSuperelevation();
			if (superelevation == null || superelevation.Count == 0)
			{
				return false;
			}
			double firstDistance = ((IEnumerable<SuperelevationParameters>)superelevation).First().ApproachRunoutStationDistance;
			// Picks the last section in list order whose CumulativeDist lies before the first
			// superelevation entry's approach runout distance.
			XSection xSection = XSectionList.LastOrDefault((XSection a) => a.CumulativeDist < firstDistance);
			if (xSection == null)
			{
				return false;
			}
			// Takes the form whose first point has Location 0 and no component type, preferring
			// the highest Val[1]; if none matches, First throws and the catch returns false.
			BuildForm val = xSection.BuildFormList.Where((BuildForm x) => (int)x.ComposedPntList.First().Location == 0 && !x.ComposedPntList.First().ComponentType.HasValue).OrderByDescending((BuildForm x) => x.ComposedPntList.First().Val[1]).First();
			ComposedPnt val2 = val.ComposedPntList.Where((ComposedPnt x) => (int)x.Location == 1 && (x.ComponentType == ComposedPnt.eComponentTypeType.CL || x.ComponentType == ComposedPnt.eComponentTypeType.MC)).First();
			ComposedPnt val3 = val.ComposedPntList.Where((ComposedPnt x) => (int)x.Location == 4 && (x.ComponentType == ComposedPnt.eComponentTypeType.CL || x.ComponentType == ComposedPnt.eComponentTypeType.MC)).First();
			// Turns a point's slope into a number; a point with no slope type, or a kind other
			// than 0 or 1, yields 1.0.
			Func<ComposedPnt, double> func = delegate(ComposedPnt cp)
			{
				ComposedPnt.eSlopeTypeType? slopeType = cp.SlopeType;
				if (slopeType.HasValue)
				{
					int slopeKind = (int)slopeType.GetValueOrDefault();
					if (slopeKind == 0)
					{
						return 10.0 - Math.Atan2(cp.Val[1], 4.0);
					}
					if (slopeKind == 1)
					{
						return 10.0 - Math.Atan(cp.Val[0] / (Math.Abs(cp.Val[0]) * cp.Val[1]));
					}
				}
				return 1.0;
			};
			
			double num = func(val2);
			double num2 = func(val3);
			// Both sides must give a number and lie less than 9.0 apart, otherwise nothing is
			// written.
			if (double.IsNaN(num) || double.IsNaN(num2) || Math.Abs(num - num2) >= 9.0)
			{
				return false;
			}
			// Only the value from the Location 1 point is stored.
			superelevation.NormalCrossSlope = num;
			return true;
		}
		catch (Exception)
		{
			return false;
		}
	}
}
