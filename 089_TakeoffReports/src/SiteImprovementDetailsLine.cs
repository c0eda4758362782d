/*
 * Holds one line of a site-improvement takeoff report: identifying text such as AOI, improvement,
 * material and categories, plus measured quantities. Each quantity is kept twice, as a double
 * where NaN means absent and as a display string that Update rebuilds from that double. Each
 * constructor maps one kind of quantities-dataset row (count, length, length with cross-sectional
 * area, or area) into these fields. For measured rows the constructor then links the new line into
 * a Parent/Children tree using the line built just before it, so rows must be built in report
 * order. CompareTo orders lines for display, and the + operator merges two lines into a new one
 * with summed numeric totals.
 */
using System;
using System.Collections.Generic;
using Brimeto.Sdk.Construction.Model;
using Brimeto.Sdk.Surface.Coordinates;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;
using Brimeto.Vce.ApplicationSites;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Helpers;
using Brimeto.Vce.Core.PropertyBins;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ViewModel;

namespace Takeoff.Reports;

public class SiteImprovementDetailsLine : IComparable<SiteImprovementDetailsLine>
{
	/// <summary>
	/// Filled only by the constructors' linking step, which appends a new material line here; the
	/// copy constructor and Sum leave it empty.
	/// </summary>
	public List<SiteImprovementDetailsLine> Children = new List<SiteImprovementDetailsLine>();

	/// <summary>
	/// Set only by the row constructors' linking step; copies and sums start with no parent.
	/// </summary>
	public SiteImprovementDetailsLine Parent = null;

	/// <summary>
	/// Stays -1 unless assigned elsewhere, and the copy constructor does not carry it over;
	/// CompareTo puts higher values first once AOI, improvement and category tie.
	/// </summary>
	public int SortingIndex = -1;

	private string aoi = Utilities.s(0);

	private string siteImprovementCategory = Utilities.s(0);

	private string materialName = Utilities.s(0);

	private string materialCategoryName = Utilities.s(0);

	private string siteImprovement = Utilities.s(0);

	private string siteImprovementName = Utilities.s(0);

	private string siteImprovementOrSubgrade = Utilities.s(0);

	private string takeoffCategory = Utilities.s(0);

	private string siteImprovementOrSubgradeName = Utilities.s(0);

	private int count = 0;

	/// <summary>
	/// NaN marks "no plain length"; IsLengthType, GetArea and Sum read these numeric fields, never
	/// the display strings.
	/// </summary>
	public double m_Length = double.NaN;

	private string length = Utilities.s(0);

	public double m_SlopingLength = double.NaN;

	private string slopingLength = Utilities.s(0);

	private string supplementalLength = string.Empty;

	public double m_SupplementalLengthValue;

	public string m_SupplementalLengthUnits = string.Empty;

	public double m_PlanimetricArea = double.NaN;

	private string planimetricArea = Utilities.s(0);

	public double m_SurfaceArea = double.NaN;

	private string surfaceArea = Utilities.s(0);

	/// <summary>
	/// When true, GetArea returns the surface area instead of the planimetric area for
	/// non-cross-sectional lines.
	/// </summary>
	private bool surfaceAreaFlag;

	public double m_CrossSectionalArea = double.NaN;

	private string crossSectionalArea = Utilities.s(0);

	public double m_Depth = double.NaN;

	private string depth = Utilities.s(0);

	public double m_Volume = double.NaN;

	private string volume = Utilities.s(0);

	private string supplementalVolume = string.Empty;

	public double m_SupplementalVolumeValue;

	public string m_SupplementalVolumeUnits = string.Empty;

	/// <summary>
	/// Steers both the tree linking in the row constructors and the Subgrade/Material tie-breaking
	/// in CompareTo.
	/// </summary>
	public SiteImprovementOrSubgradeType DisplayType;

	public string Aoi
	{
		get
		{
			return aoi;
		}
		set
		{
			aoi = value;
		}
	}

	public string SiteImprovementCategory
	{
		get
		{
			return siteImprovementCategory;
		}
		set
		{
			siteImprovementCategory = value;
		}
	}

	public string MaterialName
	{
		get
		{
			return materialName;
		}
		set
		{
			materialName = value;
		}
	}

	public string MaterialCategoryName
	{
		get
		{
			return materialCategoryName;
		}
		set
		{
			materialCategoryName = value;
		}
	}

	public string SiteImprovement
	{
		get
		{
			return siteImprovement;
		}
		set
		{
			siteImprovement = value;
		}
	}

	public string SiteImprovementName
	{
		get
		{
			return siteImprovementName;
		}
		set
		{
			siteImprovementName = value;
		}
	}

	public string SiteImprovementOrSubgrade
	{
		get
		{
			return siteImprovementOrSubgrade;
		}
		set
		{
			siteImprovementOrSubgrade = value;
		}
	}

	public string TakeoffCategory
	{
		get
		{
			return takeoffCategory;
		}
		set
		{
			takeoffCategory = value;
		}
	}

	public string SiteImprovementOrSubgradeName
	{
		get
		{
			return siteImprovementOrSubgradeName;
		}
		set
		{
			siteImprovementOrSubgradeName = value;
		}
	}

	public int Count
	{
		get
		{
			return count;
		}
		set
		{
			count = value;
		}
	}

	public string Length
	{
		get
		{
			return length;
		}
		set
		{
			length = value;
		}
	}

	public string SlopingLength
	{
		get
		{
			return slopingLength;
		}
		set
		{
			slopingLength = value;
		}
	}

	public string SupplementalLength
	{
		get
		{
			return supplementalLength;
		}
		set
		{
			supplementalLength = value;
		}
	}

	public string PlanimetricArea
	{
		get
		{
			return planimetricArea;
		}
		set
		{
			planimetricArea = value;
		}
	}

	public string SurfaceArea
	{
		get
		{
			return surfaceArea;
		}
		set
		{
			surfaceArea = value;
		}
	}

	protected bool SurfaceAreaFlag
	{
		get
		{
			return surfaceAreaFlag;
		}
		set
		{
			surfaceAreaFlag = value;
		}
	}

	public string CrossSectionalArea
	{
		get
		{
			return crossSectionalArea;
		}
		set
		{
			crossSectionalArea = value;
		}
	}

	public string Depth
	{
		get
		{
			return depth;
		}
		set
		{
			depth = value;
		}
	}

	public string Volume
	{
		get
		{
			return volume;
		}
		set
		{
			volume = value;
		}
	}

	public string SupplementalVolume
	{
		get
		{
			return supplementalVolume;
		}
		set
		{
			supplementalVolume = value;
		}
	}

	/// <summary>
	/// Update formats the still-NaN numeric fields into the display strings; the aoi argument
	/// replaces the field default only when it is non-empty.
	/// </summary>
	public SiteImprovementDetailsLine(string aoi, Brimeto.Vce.Interfaces.Units.LinearType shortUnits)
	{
		Update(shortUnits);
		if (!string.IsNullOrEmpty(aoi))
		{
			Aoi = aoi;
		}
	}

	/// <summary>
	/// Copies every data field but not Children, Parent or SortingIndex, so the copy is detached
	/// from any tree; a null argument yields a line with all defaults.
	/// </summary>
	public SiteImprovementDetailsLine(SiteImprovementDetailsLine other)
	{
		if (other != null)
		{
			Aoi = other.Aoi;
			MaterialCategoryName = other.MaterialCategoryName;
			MaterialName = other.MaterialName;
			SiteImprovement = other.SiteImprovement;
			SiteImprovementName = other.SiteImprovementName;
			SiteImprovementCategory = other.SiteImprovementCategory;
			SiteImprovementOrSubgrade = other.SiteImprovementOrSubgrade;
			TakeoffCategory = other.TakeoffCategory;
			SiteImprovementOrSubgradeName = other.SiteImprovementOrSubgradeName;
			Count = other.Count;
			m_Length = other.m_Length;
			Length = other.Length;
			m_SlopingLength = other.m_SlopingLength;
			SlopingLength = other.SlopingLength;
			SupplementalLength = other.SupplementalLength;
			m_SupplementalLengthValue = other.m_SupplementalLengthValue;
			m_SupplementalLengthUnits = other.m_SupplementalLengthUnits;
			m_PlanimetricArea = other.m_PlanimetricArea;
			PlanimetricArea = other.PlanimetricArea;
			m_SurfaceArea = other.m_SurfaceArea;
			SurfaceArea = other.SurfaceArea;
			SurfaceAreaFlag = other.SurfaceAreaFlag;
			m_CrossSectionalArea = other.m_CrossSectionalArea;
			CrossSectionalArea = other.CrossSectionalArea;
			m_Depth = other.m_Depth;
			Depth = other.Depth;
			m_Volume = other.m_Volume;
			Volume = other.Volume;
			SupplementalVolume = other.SupplementalVolume;
			m_SupplementalVolumeValue = other.m_SupplementalVolumeValue;
			m_SupplementalVolumeUnits = other.m_SupplementalVolumeUnits;
			DisplayType = other.DisplayType;
		}
	}

	public SiteImprovementDetailsLine(QuantitiesDataSet.DesignCountQuantitiesRow row, SiteImprovementDetailsLine previous)
	{
		// A null row, a blank improvement or a negative count leaves every field at its default,
		// including DisplayType. A count of 0 passes this check, but IsCountType will still report
		// false for that line.
		if (row == null || string.IsNullOrWhiteSpace(row.Improvement) || row.Count < 0)
		{
			return;
		}
		if (!string.IsNullOrEmpty(row.AOI))
		{
			Aoi = row.AOI;
		}
		SiteImprovement = row.Improvement;
		SiteImprovementOrSubgrade = row.Improvement;
		MaterialCategoryName = Utilities.s(0);
		DisplayType = SiteImprovementOrSubgradeType.Subgrade;
		Count = row.Count;
	}

	/// <summary>
	/// Builds a length line. Exactly one of m_Length or m_SlopingLength receives a value, chosen by
	/// row.SlopeLengthFlag; the other stays NaN.
	/// </summary>
	public SiteImprovementDetailsLine(Project proj, QuantitiesDataSet.DesignLengthQuantitiesRow row, Brimeto.Vce.Interfaces.Units.LinearType shortUnits, SiteImprovementDetailsLine previous)
	{
		SiteImprovementCategory = row.UserCategory;
		MaterialCategoryName = row.Material;
		Aoi = row.AOI;
		SiteImprovementName = row.Improvement;
		MaterialName = row.Material;
		SiteImprovement = row.Improvement;
		// Material rows show the material as their label, while improvement rows become Subgrade
		// lines and have their material category reset.
		if (row.IsMaterial)
		{
			DisplayType = SiteImprovementOrSubgradeType.Material;
			SiteImprovementOrSubgrade = row.Material;
		}
		else
		{
			DisplayType = SiteImprovementOrSubgradeType.Subgrade;
			MaterialCategoryName = Utilities.s(0);
			SiteImprovementOrSubgrade = row.Improvement;
		}
		// When the label ends with the checked text, it is split into a prefix kept as the
		// improvement and a trailing name. The name starts at the improvement length plus an
		// offset and stops one character before the end.
		if (SiteImprovementOrSubgrade.EndsWith(Utilities.s(1)))
		{
			// Example: with a 3-character Improvement and a 20-character label, the name runs from
			// index 3 plus the offset up to index 19, and the prefix keeps the first 3 characters.
			// The length check skips the split when that start lies beyond the label.
			int nameStart = row.Improvement.Length + Utilities.ya(4);
			if (nameStart < SiteImprovementOrSubgrade.Length)
			{
				SiteImprovementOrSubgradeName = SiteImprovementOrSubgrade.Substring(nameStart, SiteImprovementOrSubgrade.Length - nameStart - 1);
				SiteImprovementOrSubgrade = SiteImprovementOrSubgrade.Substring(0, nameStart - Utilities.ya(4));
				SiteImprovement = SiteImprovementOrSubgrade;
			}
		}
		TakeoffCategory = row.LayerCategory;
		// With no stored length, a sloping row keeps NaN and a plain row is parsed from
		// DisplayLength, falling back to NaN. A stored length is first converted with
		// InverseDistance and then formatted.
		if (row.IsLengthNull())
		{
			if (row.SlopeLengthFlag)
			{
				m_SlopingLength = double.NaN;
				SlopingLength = EarthworkSummaryData.Distance(m_SlopingLength);
			}
			else
			{
				Length = EarthworkSummaryData.ValueOfLength(proj, double.NaN, row.DisplayLength, out m_Length);
			}
		}
		else if (row.SlopeLengthFlag)
		{
			m_SlopingLength = EarthworkSummaryData.InverseDistance(row.Length);
			SlopingLength = EarthworkSummaryData.Distance(m_SlopingLength);
		}
		else
		{
			m_Length = EarthworkSummaryData.InverseDistance(row.Length);
			Length = EarthworkSummaryData.Distance(m_Length);
		}
		Utilities.ExtractSupplementalUnits(SupplementalLength, out m_SupplementalLengthValue, out m_SupplementalLengthUnits);
		// Update re-derives all seven display strings from the numeric fields, so any text set
		// above for length, area, depth or volume is replaced here.
		Update(shortUnits);
		// Subgrade lines never get a parent; only material lines that follow a previous line are
		// linked.
		if (previous == null || DisplayType == SiteImprovementOrSubgradeType.Subgrade)
		{
			return;
		}
		// If the previous line is a Subgrade line it becomes this line's parent. For the
		// DisplayType values accepted by the range check below, this line instead joins the
		// previous line's parent as a sibling. Any other value leaves this line unlinked.
		SiteImprovementOrSubgradeType displayType = previous.DisplayType;
		if (displayType != SiteImprovementOrSubgradeType.Subgrade)
		{
			// Casting the difference to uint turns the two-sided range test into one comparison.
			// Values below the offset wrap to large numbers, so only the offset value and the
			// value after it fall through to the sibling link.
			if ((uint)(displayType - Utilities.ya(6)) > 1u)
			{
				return;
			}
		}
		else
		{
			Parent = previous;
			previous.Children.Add(this);
			return;
		}
		// When the previous line has no parent, Parent stays null and this line is added to no
		// list.
		Parent = previous.Parent;
		if (Parent != null)
		{
			previous.Parent.Children.Add(this);
		}
	}

	/// <summary>
	/// Builds a line for a length that carries a cross-sectional area. Length, area and volume are
	/// all parsed from the row's display strings, with NaN as the fallback. Because
	/// m_CrossSectionalArea is then usually set, IsLengthType is false for such lines.
	/// </summary>
	public SiteImprovementDetailsLine(Project project, QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesRow row, Brimeto.Vce.Interfaces.Units.LinearType shortUnits, SiteImprovementDetailsLine previous)
	{
		SiteImprovementCategory = row.UserCategory;
		TakeoffCategory = row.LayerCategory;
		SiteImprovement = row.Improvement;
		SiteImprovementName = row.Improvement;
		MaterialCategoryName = row.Material;
		Aoi = row.AOI;
		MaterialName = row.Material;
		if (row.IsMaterial)
		{
			DisplayType = SiteImprovementOrSubgradeType.Material;
			SiteImprovementOrSubgrade = row.Material;
		}
		else
		{
			DisplayType = SiteImprovementOrSubgradeType.Subgrade;
			MaterialCategoryName = Utilities.s(0);
			SiteImprovementOrSubgrade = row.Improvement;
		}
		if (SiteImprovementOrSubgrade.EndsWith(Utilities.s(1)))
		{
			int nameStart = row.Improvement.Length + Utilities.ya(4);
			if (nameStart < SiteImprovementOrSubgrade.Length)
			{
				SiteImprovementOrSubgradeName = SiteImprovementOrSubgrade.Substring(nameStart, SiteImprovementOrSubgrade.Length - nameStart - 1);
				SiteImprovementOrSubgrade = SiteImprovementOrSubgrade.Substring(0, nameStart - Utilities.ya(4));
				SiteImprovement = SiteImprovementOrSubgrade;
			}
		}
		if (row.SlopeLengthFlag)
		{
			SlopingLength = EarthworkSummaryData.ValueOfLength(project, double.NaN, row.DisplayLength, out m_SlopingLength);
		}
		else
		{
			Length = EarthworkSummaryData.ValueOfLength(project, double.NaN, row.DisplayLength, out m_Length);
		}
		CrossSectionalArea = EarthworkSummaryData.ValueOfArea(project, double.NaN, row.DisplayArea, out m_CrossSectionalArea);
		// The extra text returned by ValueOfVolume becomes SupplementalVolume and is then split
		// into a numeric value and its units, which Sum uses to merge volumes.
		Volume = EarthworkSummaryData.ValueOfVolume(project, double.NaN, row.DisplayVolume, out m_Volume, out var volumeKey);
		SupplementalVolume = volumeKey;
		Utilities.ExtractSupplementalUnits(SupplementalVolume, out m_SupplementalVolumeValue, out m_SupplementalVolumeUnits);
		Update(shortUnits);
		if (previous == null || DisplayType == SiteImprovementOrSubgradeType.Subgrade)
		{
			return;
		}
		SiteImprovementOrSubgradeType displayType = previous.DisplayType;
		if (displayType != SiteImprovementOrSubgradeType.Subgrade)
		{
			if ((uint)(displayType - Utilities.ya(6)) > 1u)
			{
				return;
			}
		}
		else
		{
			Parent = previous;
			previous.Children.Add(this);
			return;
		}
		Parent = previous.Parent;
		if (Parent != null)
		{
			previous.Parent.Children.Add(this);
		}
	}

	/// <summary>
	/// Builds an area line. Unlike the length constructors, SiteImprovement comes from row.Name,
	/// and the label split below measures its prefix by row.Name's length.
	/// </summary>
	public SiteImprovementDetailsLine(Project proj, QuantitiesDataSet.DesignAreaQuantitiesRow row, Brimeto.Vce.Interfaces.Units.LinearType shortUnits, SiteImprovementDetailsLine previous)
	{
		SiteImprovementCategory = row.UserCategory;
		SiteImprovementName = row.Improvement;
		SiteImprovement = row.Name;
		Aoi = row.AOI;
		MaterialName = row.Material;
		MaterialCategoryName = row.Material;
		if (row.IsMaterial)
		{
			DisplayType = SiteImprovementOrSubgradeType.Material;
			SiteImprovementOrSubgrade = row.Material;
		}
		else
		{
			DisplayType = SiteImprovementOrSubgradeType.Subgrade;
			MaterialCategoryName = Utilities.s(0);
			SiteImprovementOrSubgrade = row.Improvement;
		}
		if (SiteImprovementOrSubgrade.EndsWith(Utilities.s(1)))
		{
			int nameStart = row.Name.Length + Utilities.ya(4);
			if (nameStart < SiteImprovementOrSubgrade.Length)
			{
				SiteImprovementOrSubgradeName = SiteImprovementOrSubgrade.Substring(nameStart, SiteImprovementOrSubgrade.Length - nameStart - 1);
				SiteImprovementOrSubgrade = SiteImprovementOrSubgrade.Substring(0, nameStart - Utilities.ya(4));
				SiteImprovement = SiteImprovementOrSubgrade;
			}
		}
		TakeoffCategory = row.LayerCategory;
		// When planimetric area is missing, DisplayArea fills it only for non-surface rows. When
		// surface area is missing, DisplayArea fills it only for surface rows. The quantity
		// GetArea will not pick stays NaN.
		if (row.IsPlanimetricAreaNull())
		{
			if (row.SurfaceAreaFlag)
			{
				m_PlanimetricArea = double.NaN;
				PlanimetricArea = EarthworkSummaryData.Area(m_PlanimetricArea);
			}
			else
			{
				PlanimetricArea = EarthworkSummaryData.ValueOfArea(proj, double.NaN, row.DisplayArea, out m_PlanimetricArea);
			}
		}
		else
		{
			m_PlanimetricArea = row.PlanimetricArea;
			PlanimetricArea = EarthworkSummaryData.Area(m_PlanimetricArea);
		}
		if (row.IsSurfaceAreaNull())
		{
			if (row.SurfaceAreaFlag)
			{
				SurfaceArea = EarthworkSummaryData.ValueOfArea(proj, double.NaN, row.DisplayArea, out m_SurfaceArea);
			}
			else
			{
				m_SurfaceArea = double.NaN;
				SurfaceArea = EarthworkSummaryData.Area(m_SurfaceArea);
			}
		}
		else
		{
			m_SurfaceArea = row.SurfaceArea;
			SurfaceArea = EarthworkSummaryData.Area(m_SurfaceArea);
		}
		// Stored after both areas are resolved so that GetArea later picks the same area the
		// fallbacks above filled.
		SurfaceAreaFlag = row.SurfaceAreaFlag;
		Volume = EarthworkSummaryData.ValueOfVolume(proj, double.NaN, row.DisplayVolume, out m_Volume, out var volumeKey);
		SupplementalVolume = volumeKey;
		Utilities.ExtractSupplementalUnits(SupplementalVolume, out m_SupplementalVolumeValue, out m_SupplementalVolumeUnits);
		// Depth is kept as the thickness parsed from DisplayThickness; CompareTo uses it as the
		// last tie-breaker between material lines.
		Depth = EarthworkSummaryData.ValueOfThickness(proj, double.NaN, row.DisplayThickness, out m_Depth);
		Update(shortUnits);
		if (previous == null || DisplayType == SiteImprovementOrSubgradeType.Subgrade)
		{
			return;
		}
		SiteImprovementOrSubgradeType displayType = previous.DisplayType;
		if (displayType != SiteImprovementOrSubgradeType.Subgrade)
		{
			if ((uint)(displayType - Utilities.ya(6)) > 1u)
			{
				return;
			}
		}
		else
		{
			Parent = previous;
			previous.Children.Add(this);
			return;
		}
		Parent = previous.Parent;
		if (Parent != null)
		{
			previous.Parent.Children.Add(this);
		}
	}

	/// <summary>
	/// Cross-sectional area wins whenever it is set; otherwise the surface flag chooses between
	/// surface and planimetric area. The result is NaN when the chosen field was never filled.
	/// </summary>
	public double GetArea()
	{
		if (IsCrossSectionalType())
		{
			return m_CrossSectionalArea;
		}
		if (SurfaceAreaFlag)
		{
			return m_SurfaceArea;
		}
		return m_PlanimetricArea;
	}

	public bool IsCrossSectionalType()
	{
		return !double.IsNaN(m_CrossSectionalArea);
	}

	public bool IsVolumeType()
	{
		return !double.IsNaN(m_Volume);
	}

	/// <summary>
	/// Cross-sectional lines also carry a length, so they are excluded here to keep them out of the
	/// plain-length group.
	/// </summary>
	public bool IsLengthType()
	{
		return (!double.IsNaN(m_Length) || !double.IsNaN(m_SlopingLength)) && !IsCrossSectionalType();
	}

	/// <summary>
	/// Only a positive Count marks a count line; NaN-based checks do not apply because Count is an
	/// int.
	/// </summary>
	public bool IsCountType()
	{
		return Count > 0;
	}

	/// <summary>
	/// Orders by AOI, improvement and category, then by descending SortingIndex. Remaining ties are
	/// broken by improvement name and material name, then by the Subgrade/Material rules below.
	/// </summary>
	public int CompareTo(SiteImprovementDetailsLine other)
	{
		int comparison = Compare.SmartCompare(Aoi, other.Aoi);
		if (comparison == 0)
		{
			comparison = Compare.SmartCompare(SiteImprovement, other.SiteImprovement);
			if (comparison == 0)
			{
				comparison = Compare.SmartCompare(SiteImprovementCategory, other.SiteImprovementCategory);
				if (comparison == 0)
				{
					comparison = other.SortingIndex - SortingIndex;
					if (comparison == 0)
					{
						comparison = Compare.SmartCompare(SiteImprovementName, other.SiteImprovementName);
						if (comparison == 0)
						{
							comparison = Compare.SmartCompare(MaterialName, other.MaterialName);
							if (comparison == 0)
							{
								// Two Subgrade lines are ordered by their split-off name. When
								// exactly one side is Subgrade, that side sorts first and the
								// method returns at once.
								if (DisplayType == SiteImprovementOrSubgradeType.Subgrade && other.DisplayType == SiteImprovementOrSubgradeType.Subgrade)
								{
									comparison = Compare.SmartCompare(SiteImprovementOrSubgradeName, other.SiteImprovementOrSubgradeName);
								}
								else if (DisplayType == SiteImprovementOrSubgradeType.Subgrade || other.DisplayType == SiteImprovementOrSubgradeType.Subgrade)
								{
									if (DisplayType != SiteImprovementOrSubgradeType.Subgrade)
									{
										return 1;
									}
									return -1;
								}
								// Two Material lines that still tie are ordered by material
								// category, then by depth with the deeper line first. For example,
								// depths of 0.5 and 0.2 give Math.Sign(0.2 - 0.5) = -1 when this
								// is the 0.5 line, so it sorts first.
								if (comparison == 0 && DisplayType == SiteImprovementOrSubgradeType.Material && other.DisplayType == SiteImprovementOrSubgradeType.Material)
								{
									comparison = Compare.SmartCompare(MaterialCategoryName, other.MaterialCategoryName);
									if (comparison == 0)
									{
										comparison = Math.Sign(other.m_Depth - m_Depth);
									}
								}
							}
						}
					}
				}
			}
		}
		return comparison;
	}

	/// <summary>
	/// Merges two lines into a new one starting from a copy of a, so neither input is changed. A
	/// null b returns that copy as is.
	/// </summary>
	private static SiteImprovementDetailsLine Sum(SiteImprovementDetailsLine a, SiteImprovementDetailsLine b)
	{
		SiteImprovementDetailsLine siteImprovementDetailsLine = new SiteImprovementDetailsLine(a);
		if (b == null)
		{
			return siteImprovementDetailsLine;
		}
		siteImprovementDetailsLine.Aoi = Utilities.AddCommon(a.Aoi, b.Aoi);
		siteImprovementDetailsLine.SiteImprovementOrSubgrade = Utilities.AddCommon(a.SiteImprovementOrSubgrade, b.SiteImprovementOrSubgrade);
		// A common depth survives only when both depths are set and differ by no more than the
		// tolerance here; otherwise the merged depth is NaN.
		if (!double.IsNaN(a.m_Depth) && b != null && !double.IsNaN(b.m_Depth) && Math.Abs(a.m_Depth - b.m_Depth) <= Utilities.yd(6))
		{
			siteImprovementDetailsLine.m_Depth = a.m_Depth;
		}
		else
		{
			siteImprovementDetailsLine.m_Depth = double.NaN;
		}
		siteImprovementDetailsLine.SiteImprovementOrSubgradeName = Utilities.AddCommon(a.SiteImprovementOrSubgradeName, b.SiteImprovementOrSubgradeName);
		siteImprovementDetailsLine.SiteImprovementName = Utilities.AddCommon(a.SiteImprovementName, b.SiteImprovementName);
		siteImprovementDetailsLine.MaterialCategoryName = Utilities.AddCommon(a.MaterialCategoryName, b.MaterialCategoryName);
		siteImprovementDetailsLine.MaterialName = Utilities.AddCommon(a.MaterialName, b.MaterialName);
		// Counts add as plain integers, while the double quantities below go through
		// Utilities.Add.
		siteImprovementDetailsLine.Count = a.Count + b.Count;
		siteImprovementDetailsLine.SiteImprovementCategory = Utilities.AddCommon(a.SiteImprovementCategory, b.SiteImprovementCategory);
		siteImprovementDetailsLine.TakeoffCategory = Utilities.AddCommon(a.TakeoffCategory, b.TakeoffCategory);
		siteImprovementDetailsLine.m_Length = Utilities.Add(a.m_Length, b.m_Length);
		siteImprovementDetailsLine.m_PlanimetricArea = Utilities.Add(a.m_PlanimetricArea, b.m_PlanimetricArea);
		siteImprovementDetailsLine.m_SlopingLength = Utilities.Add(a.m_SlopingLength, b.m_SlopingLength);
		// Supplemental values add only when both sides carry the same non-blank units. Example: a
		// with 2 in units "u" and b with 3 in "u" gives 5 in "u". If only one side has units, that
		// side's value is taken. Otherwise the value becomes NaN with empty units.
		if (!string.IsNullOrWhiteSpace(a.m_SupplementalVolumeUnits) && a.m_SupplementalVolumeUnits == b.m_SupplementalVolumeUnits)
		{
			siteImprovementDetailsLine.m_SupplementalVolumeValue = Utilities.Add(a.m_SupplementalVolumeValue, b.m_SupplementalVolumeValue);
			siteImprovementDetailsLine.m_SupplementalVolumeUnits = b.m_SupplementalVolumeUnits;
		}
		else if (string.IsNullOrWhiteSpace(a.m_SupplementalVolumeUnits) && !string.IsNullOrWhiteSpace(b.m_SupplementalVolumeUnits))
		{
			siteImprovementDetailsLine.m_SupplementalVolumeValue = b.m_SupplementalVolumeValue;
			siteImprovementDetailsLine.m_SupplementalVolumeUnits = b.m_SupplementalVolumeUnits;
		}
		else if (!string.IsNullOrWhiteSpace(a.m_SupplementalVolumeUnits) && string.IsNullOrWhiteSpace(b.m_SupplementalVolumeUnits))
		{
			siteImprovementDetailsLine.m_SupplementalVolumeValue = a.m_SupplementalVolumeValue;
			siteImprovementDetailsLine.m_SupplementalVolumeUnits = a.m_SupplementalVolumeUnits;
		}
		else
		{
			siteImprovementDetailsLine.m_SupplementalVolumeValue = double.NaN;
			siteImprovementDetailsLine.m_SupplementalVolumeUnits = string.Empty;
		}
		// The combined supplemental text is cleared rather than rebuilt from the merged value and
		// units.
		siteImprovementDetailsLine.SupplementalVolume = string.Empty;
		// Same merge rule as the volume block above, applied to the supplemental length value and
		// units.
		if (!string.IsNullOrWhiteSpace(a.m_SupplementalLengthUnits) && a.m_SupplementalLengthUnits == b.m_SupplementalLengthUnits)
		{
			siteImprovementDetailsLine.m_SupplementalLengthValue = Utilities.Add(a.m_SupplementalLengthValue, b.m_SupplementalLengthValue);
			siteImprovementDetailsLine.m_SupplementalLengthUnits = b.m_SupplementalLengthUnits;
		}
		else if (string.IsNullOrWhiteSpace(a.m_SupplementalLengthUnits) && !string.IsNullOrWhiteSpace(b.m_SupplementalLengthUnits))
		{
			siteImprovementDetailsLine.m_SupplementalLengthValue = b.m_SupplementalLengthValue;
			siteImprovementDetailsLine.m_SupplementalLengthUnits = b.m_SupplementalLengthUnits;
		}
		else if (!string.IsNullOrWhiteSpace(a.m_SupplementalLengthUnits) && string.IsNullOrWhiteSpace(b.m_SupplementalLengthUnits))
		{
			siteImprovementDetailsLine.m_SupplementalLengthValue = a.m_SupplementalLengthValue;
			siteImprovementDetailsLine.m_SupplementalLengthUnits = a.m_SupplementalLengthUnits;
		}
		else
		{
			siteImprovementDetailsLine.m_SupplementalLengthValue = double.NaN;
			siteImprovementDetailsLine.m_SupplementalLengthUnits = string.Empty;
		}
		siteImprovementDetailsLine.SupplementalLength = string.Empty;
		// Cross-sectional area, surface area and volume are combined the same way as length and
		// planimetric area above.
		siteImprovementDetailsLine.m_CrossSectionalArea = Utilities.Add(a.m_CrossSectionalArea, b.m_CrossSectionalArea);
		siteImprovementDetailsLine.m_SurfaceArea = Utilities.Add(a.m_SurfaceArea, b.m_SurfaceArea);
		siteImprovementDetailsLine.m_Volume = Utilities.Add(a.m_Volume, b.m_Volume);
		// The length, area, depth and volume display strings still hold a's text because Update is
		// not run here.
		return siteImprovementDetailsLine;
	}

	/// <summary>
	/// Reformats length, sloping length, the three areas, depth and volume from their numeric
	/// fields and returns the same instance. Count and the supplemental strings are left untouched.
	/// </summary>
	public SiteImprovementDetailsLine Update(Brimeto.Vce.Interfaces.Units.LinearType shortLengthUnitsToUse)
	{
		Length = EarthworkSummaryData.Distance(m_Length);
		SlopingLength = EarthworkSummaryData.Distance(m_SlopingLength);
		PlanimetricArea = EarthworkSummaryData.Area(m_PlanimetricArea);
		SurfaceArea = EarthworkSummaryData.Area(m_SurfaceArea);
		CrossSectionalArea = EarthworkSummaryData.Area(m_CrossSectionalArea);
		Depth = EarthworkSummaryData.Thickness(m_Depth);
		Volume = EarthworkSummaryData.Volume(m_Volume);
		return this;
	}

	/// <summary>
	/// Delegates to Sum, so left must be non-null while a null right returns a detached copy of
	/// left.
	/// </summary>
	public static SiteImprovementDetailsLine operator +(SiteImprovementDetailsLine left, SiteImprovementDetailsLine right)
	{
		return Sum(left, right);
	}
}
