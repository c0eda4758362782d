/*
 * Defines a polygon entity that records a distress classification, a severity level and measured
 * length, area, height difference and cut/fill volume, plus helpers that map classifications to
 * colors and evaluate deduct-value polynomials. Property setters send each change through
 * BodyTransact.PropertyChanged with a private Apply callback that stores the value, while ReadBody
 * and WriteBody move the same fields directly under matching keys. Changing the classification
 * recolors the polygon and picks the lowest free condition ID among sibling conditions in the
 * parent PciBase, so the condition must be sited there first. GetDistressQuantity converts the
 * stored quantity into a caller's unit, and PciDeductValueTable turns a density or a total deduct
 * value into a value clamped to 0 to 100.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.Resources.Strings;
using Brimeto.Vce.SnapIn;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	[Guid("830648DF-1A38-4C02-B148-7F312A7EB2D3")]
	[SnapIn(Selectable = typeof(PciCondition.DefineSelection))]
	public class PciCondition : Polygon, IPersistentSnapIn, IPersistSnapIn, IPersistState, ISnapIn, IUnique, IProjectEntity, ICanBeUsedInPciScoreCalculation, ICanMarkGraphicsDirty, IHasVolume
	{
		/// <summary>
		/// Registers the condition as a selectable type; Fields builds a new collection on every
		/// read, so callers get a fresh instance each time.
		/// </summary>
		public class DefineSelection : IDefineSelectableType
		{
			public virtual FieldDefinitionCollection Fields => new ConditionQueryFieldCollection();

			public virtual Type Implementer => typeof(PciCondition);

			public virtual string TypeName => StringTable.PciCondition_TypeName;
		}

		/// <summary>
		/// Adds no fields of its own, so queries see only the inherited polygon fields.
		/// </summary>
		private class ConditionQueryFieldCollection : PolygonQueryFieldCollection
		{
		}

		/// <summary>
		/// Number that tells apart conditions of the same classification within one site; chosen by
		/// GetAvailableConditionTypeId and shown at the end of Name.
		/// </summary>
		private int conditionTypeID;

		private PciClassificationType classificationType;

		private PciSeverityLevel severityLevel;

		private double area;

		private double length;

		private double zDiff;

		private double cutFillVolume;

		public int ConditionTypeID
		{
			get
			{
				return conditionTypeID;
			}
			// Private, so the ID changes only through ClassificationType; it still goes through
			// the transaction with graphics regeneration like the other properties.
			private set
			{
				BodyTransact.PropertyChanged<int>(this, ApplyConditionTypeID, value, SendGraphicsChangedOptions.RegenerateGraphics);
			}
		}

		public PciClassificationType ClassificationType
		{
			get
			{
				return classificationType;
			}
			set
			{
				// Equal values return early, so recoloring and ID reassignment happen only on a
				// real change, and setting the current value again issues no transaction.
				if (classificationType != value)
				{
					base.Color = PciConditionHelper.PciConditionTypeToColor(value.ToAllClassificationType());
					// Computed before the new classification is issued, so this condition still
					// carries its old classification and is not counted among the IDs already in
					// use for the new one.
					ConditionTypeID = GetAvailableConditionTypeId(value);
					BodyTransact.PropertyChanged<PciClassificationType>(this, ApplyClassificationType, value, SendGraphicsChangedOptions.RegenerateGraphics);
				}
			}
		}

		public PciSeverityLevel SeverityLevel
		{
			get
			{
				return severityLevel;
			}
			set
			{
				BodyTransact.PropertyChanged<PciSeverityLevel>(this, ApplySeverityLevel, value, SendGraphicsChangedOptions.RegenerateGraphics);
			}
		}

		public double Area
		{
			get
			{
				return area;
			}
			set
			{
				BodyTransact.PropertyChanged<double>(this, ApplyArea, value, SendGraphicsChangedOptions.RegenerateGraphics);
			}
		}

		public double Length
		{
			get
			{
				return length;
			}
			set
			{
				BodyTransact.PropertyChanged<double>(this, ApplyLength, value, SendGraphicsChangedOptions.RegenerateGraphics);
			}
		}

		public double ZDiff
		{
			get
			{
				return zDiff;
			}
			set
			{
				BodyTransact.PropertyChanged<double>(this, ApplyZDiff, value, SendGraphicsChangedOptions.RegenerateGraphics);
			}
		}

		public double CutFillVolume
		{
			get
			{
				return cutFillVolume;
			}
			set
			{
				BodyTransact.PropertyChanged<double>(this, ApplyCutFillVolume, value, SendGraphicsChangedOptions.RegenerateGraphics);
			}
		}

		public Unit DistressDisplayUnit
		{
			get
			{
				// Area-based classifications follow the project's area display unit and edge
				// smoothness its linear display unit; pothole and any other classification fall
				// back to feet.
				switch (classificationType)
				{
				case PciClassificationType.AsphaltCracking:
				case PciClassificationType.ConcreteCracking:
				case PciClassificationType.RuttingOrDepressions:
					return base.CurrentProject.Units.Area.DisplayType.ToPciUnit();
				case PciClassificationType.Pothole:
					return Unit.Foot;
				case PciClassificationType.EdgeSmoothness:
					return base.CurrentProject.Units.Linear.DisplayType.ToPciUnit();
				default:
					return Unit.Foot;
				}
			}
		}

		/// <summary>
		/// Returns area for cracking and rutting, length for edge smoothness and 0 for unlisted
		/// classifications, each converted from the stored value through the project's unit
		/// converters.
		/// </summary>
		public double GetDistressQuantity(Unit unit)
		{
			switch (classificationType)
			{
			case PciClassificationType.AsphaltCracking:
			case PciClassificationType.ConcreteCracking:
			case PciClassificationType.RuttingOrDepressions:
				return (double)ConvertArea(unit.ToAreaUnit());
			case PciClassificationType.Pothole:
				// A pothole counts only when its stored length exceeds
				// PciSeverities.MaxPotholeDiameter; the converted area is then multiplied by 144
				// and floored, so 2.5 gives 360 and 0.01 gives Math.Floor(1.44) = 1.
				if (length > PciSeverities.MaxPotholeDiameter)
				{
					return Math.Floor((double)ConvertArea(unit.ToAreaUnit()) * 144.0);
				}
				return 0.0;
			case PciClassificationType.EdgeSmoothness:
				return (double)ConvertLength(unit.ToLinearUnit());
			default:
				return 0.0;
			}
		}

		public bool IsValid
		{
			get
			{
				// Only rutting or depressions require a severity; every other classification is
				// valid at any severity level.
				if (classificationType == PciClassificationType.RuttingOrDepressions)
				{
					return severityLevel != PciSeverityLevel.None;
				}
				return true;
			}
		}

		public PciAllClassificationType AllClassificationType => classificationType.ToAllClassificationType();

		/// <summary>
		/// Joins the localized classification, the localized severity and the condition ID with
		/// hyphens, so two conditions with the same type and severity differ only by the trailing
		/// ID.
		/// </summary>
		public override string Name => $"{classificationType.ToAllClassificationType().GetLocalizedString()}-{severityLevel.GetLocalizedString()}-{conditionTypeID}";

		public PciCondition(uint serialNumber)
			: base(serialNumber)
		{
		}

		/// <summary>
		/// Both converters read CurrentProject, so they need the condition to belong to a project
		/// before GetDistressQuantity is called.
		/// </summary>
		private double ConvertLength(LinearType unit)
		{
			return base.CurrentProject.Units.Linear.Convert(length, unit);
		}

		private double ConvertArea(AreaType unit)
		{
			return base.CurrentProject.Units.Area.Convert(area, unit);
		}

		/// <summary>
		/// ClassificationType is assigned first so the color and condition ID are set before the
		/// measurements; each later assignment is its own transacted change with graphics
		/// regeneration.
		/// </summary>
		public void SetInitialProperties(PciClassificationType classificationType, PciSeverityLevel severityLevel, double length, double area, double zDiff, double cutFillVolume)
		{
			ClassificationType = classificationType;
			SeverityLevel = severityLevel;
			Length = length;
			Area = area;
			ZDiff = zDiff;
			CutFillVolume = cutFillVolume;
		}

		private int GetAvailableConditionTypeId(PciClassificationType classificationType)
		{
			// Casts the site to PciBase and enumerates its PciCondition children, so this works
			// only once the condition is sited on a PciBase.
			List<int> list = (from cond in ((PciBase)GetSite()).OfType<PciCondition>()
				where cond.ClassificationType == classificationType
				select cond.ConditionTypeID).ToList();
			// Yields the smallest non-negative ID not in use: with IDs {0, 1, 3} the range 0..3
			// minus them leaves 2, and with {0, 1, 2} it leaves 3; the extra slot from Count + 1
			// ensures a free value remains even when IDs are packed or repeated.
			return Enumerable.Range(0, list.Count + 1).Except(list).FirstOrDefault();
		}

		public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
		{
			// Fields are assigned directly rather than through the setters, so loading records no
			// transaction, skips recoloring and keeps the stored ID as it is.
			conditionTypeID = source.GetInt32("ConditionTypeID");
			int classificationValue = source.GetInt32("ClassificationType");
			// Stored integers outside the enum fall back to Undefined here and to None for
			// severity, so neither field is left holding an unnamed value.
			classificationType = ((!Enum.IsDefined(typeof(PciClassificationType), classificationValue)) ? PciClassificationType.Undefined : ((PciClassificationType)classificationValue));
			int severityValue = source.GetInt32("SeverityLevel");
			severityLevel = ((!Enum.IsDefined(typeof(PciSeverityLevel), severityValue)) ? PciSeverityLevel.None : ((PciSeverityLevel)severityValue));
			area = source.GetDouble("Area");
			length = source.GetDouble("Length");
			zDiff = source.GetDouble("ZDiff");
			cutFillVolume = source.GetDouble("CutFillVolume");
			// Own fields are read before the base body; WriteBody writes in the same order under
			// the same keys, and renaming a key on one side stops saved data from loading.
			base.ReadBody(concordance, transactionManager, source);
		}

		public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
		{
			sink.AddValue("ConditionTypeID", conditionTypeID);
			sink.AddValue("ClassificationType", (int)classificationType);
			sink.AddValue("SeverityLevel", (int)severityLevel);
			sink.AddValue("Area", area);
			sink.AddValue("Length", length);
			sink.AddValue("ZDiff", zDiff);
			sink.AddValue("CutFillVolume", cutFillVolume);
			base.WriteBody(concordance, sink);
		}

		public void SetSite(object site)
		{
			// Only a PciBase site is accepted, which GetAvailableConditionTypeId relies on; any
			// other site throws SiteRefusedException naming this type, the required type and the
			// offered type.
			if (site is PciBase)
			{
				base.SetSite(site);
				return;
			}
			throw new SiteRefusedException(string.Format(Brimeto.Vce.Resources.Strings.Utilities.Object_SetSite_does_not_support_setSite_of_type_0_for_subsite_type_1_Site_type_must_be_0, GetType().Name, typeof(PciBase).Name, site.GetType().Name));
		}

		/// <summary>
		/// The Apply methods are the callbacks handed to BodyTransact.PropertyChanged; each only
		/// stores the value and does no checks.
		/// </summary>
		private void ApplyConditionTypeID(int value)
		{
			conditionTypeID = value;
		}

		private void ApplyClassificationType(PciClassificationType value)
		{
			classificationType = value;
		}

		private void ApplySeverityLevel(PciSeverityLevel value)
		{
			severityLevel = value;
		}

		private void ApplyArea(double value)
		{
			area = value;
		}

		private void ApplyLength(double value)
		{
			length = value;
		}

		private void ApplyZDiff(double value)
		{
			zDiff = value;
		}

		private void ApplyCutFillVolume(double value)
		{
			cutFillVolume = value;
		}
	}
	public static class PciClassificationTypeExtensions
	{
		public static PciAllClassificationType ToAllClassificationType(this PciClassificationType type)
		{
			// Plain numeric cast, so it relies on both enums sharing underlying values; a value
			// without a counterpart passes through as an unnamed member.
			return (PciAllClassificationType)type;
		}
	}
	public static class PciConditionHelper
	{
		public static Color PciConditionTypeToColor(this PciAllClassificationType classificationType)
		{
			// Unlisted classifications, including any unnamed value, get GhostWhite.
			switch (classificationType)
			{
			case PciAllClassificationType.AgCracking:
				return Color.Blue;
			case PciAllClassificationType.AgSpalling:
				return Color.LightBlue;
			case PciAllClassificationType.Pothole:
				return Color.Red;
			case PciAllClassificationType.RuttingOrDepression:
				return Color.Goldenrod;
			case PciAllClassificationType.AsphaltCracking:
				return Color.Green;
			case PciAllClassificationType.ConcreteCracking:
				return Color.Yellow;
			case PciAllClassificationType.Patching:
				return Color.Orange;
			case PciAllClassificationType.PatchingStmArm:
				return Color.Aquamarine;
			default:
				return Color.GhostWhite;
			}
		}
	}
	public static class PciDeductValueTable
	{
		/// <summary>
		/// Each list holds polynomial coefficients in ascending power order for
		/// CalculateDeductValueFromEquation; lists differ in length and trailing zero terms add
		/// nothing. Only Low, Medium and High are keyed, so severity None has no entry.
		/// </summary>
		private static readonly Dictionary<(PciAllClassificationType Type, PciSeverityLevel Severity), List<double>> TypeSeverityToEquation = new Dictionary<(PciAllClassificationType, PciSeverityLevel), List<double>>
		{
			{
				(Type: PciAllClassificationType.AsphaltCracking, Severity: PciSeverityLevel.Low),
				new List<double> { 79.78, 179.24, -137.18, 28.439, 0.0 }
			},
			{
				(Type: PciAllClassificationType.AsphaltCracking, Severity: PciSeverityLevel.Medium),
				new List<double> { 125.77, 260.25, -118.18, -116.4, 0.0 }
			},
			{
				(Type: PciAllClassificationType.AsphaltCracking, Severity: PciSeverityLevel.High),
				new List<double> { 206.45, -442.84, 768.8, -70.553, 0.0 }
			},
			{
				(Type: PciAllClassificationType.ConcreteCracking, Severity: PciSeverityLevel.Low),
				new List<double> { 38.218, 88.663, -56.767, 13.011 }
			},
			{
				(Type: PciAllClassificationType.ConcreteCracking, Severity: PciSeverityLevel.Medium),
				new List<double> { 54.696, 105.29, -34.379, 23.384 }
			},
			{
				(Type: PciAllClassificationType.ConcreteCracking, Severity: PciSeverityLevel.High),
				new List<double> { 74.205, 129.24, -29.112, -0.0009468, 0.0 }
			},
			{
				(Type: PciAllClassificationType.RuttingOrDepression, Severity: PciSeverityLevel.Low),
				new List<double> { 37.586, 63.155, -31.058, 5.7251 }
			},
			{
				(Type: PciAllClassificationType.RuttingOrDepression, Severity: PciSeverityLevel.Medium),
				new List<double> { 61.909, -167.92, 467.69, -108.63 }
			},
			{
				(Type: PciAllClassificationType.RuttingOrDepression, Severity: PciSeverityLevel.High),
				new List<double> { 74.866, -250.44, 676.46, -77.159 }
			},
			{
				(Type: PciAllClassificationType.Pothole, Severity: PciSeverityLevel.Low),
				new List<double> { 213.37, -447.45, 806.19, -103.12 }
			},
			{
				(Type: PciAllClassificationType.Pothole, Severity: PciSeverityLevel.Medium),
				new List<double> { 192.86, -242.95, 469.77, -47.66 }
			},
			{
				(Type: PciAllClassificationType.Pothole, Severity: PciSeverityLevel.High),
				new List<double> { 314.2, -756.38, 849.95 }
			},
			{
				(Type: PciAllClassificationType.Patching, Severity: PciSeverityLevel.Low),
				new List<double> { 63.104, 384.54, 215 }
			},
			{
				(Type: PciAllClassificationType.Patching, Severity: PciSeverityLevel.Medium),
				new List<double> { 97.182, 409.94, -6.739 }
			},
			{
				(Type: PciAllClassificationType.Patching, Severity: PciSeverityLevel.High),
				new List<double> { 192.05, -443.96, 791.1 }
			},
			{
				(Type: PciAllClassificationType.EdgeSmoothness, Severity: PciSeverityLevel.Low),
				new List<double> { 32.119, -43.746, 35.123 }
			},
			{
				(Type: PciAllClassificationType.EdgeSmoothness, Severity: PciSeverityLevel.Medium),
				new List<double> { 18.638, -10.706, 52.264 }
			},
			{
				(Type: PciAllClassificationType.EdgeSmoothness, Severity: PciSeverityLevel.High),
				new List<double> { 36.14, -200.31, 180.28, -47.857 }
			},
			{
				(Type: PciAllClassificationType.WeatheringOrRidging, Severity: PciSeverityLevel.Low),
				new List<double> { 22.205, -4.8083, 12.18 }
			},
			{
				(Type: PciAllClassificationType.WeatheringOrRidging, Severity: PciSeverityLevel.Medium),
				new List<double> { 34.266, -14.304, 27.209 }
			},
			{
				(Type: PciAllClassificationType.WeatheringOrRidging, Severity: PciSeverityLevel.High),
				new List<double> { 41.584, -48.505, 54.337, -23.201, 0.0 }
			},
			{
				(Type: PciAllClassificationType.SwellOrLoss, Severity: PciSeverityLevel.Low),
				new List<double> { 22.205, -4.8083, 12.18 }
			},
			{
				(Type: PciAllClassificationType.SwellOrLoss, Severity: PciSeverityLevel.Medium),
				new List<double> { 34.266, -14.304, 27.209 }
			},
			{
				(Type: PciAllClassificationType.SwellOrLoss, Severity: PciSeverityLevel.High),
				new List<double> { 41.584, -48.505, 54.337, -23.201, 0.0 }
			}
		};

		/// <summary>
		/// Keyed by counts 1 to 10 only; every list starts with a zero constant, so a total of 0
		/// always evaluates to 0.
		/// </summary>
		private static readonly Dictionary<int, List<double>> CorrectedDeductEquationByGreaterThan2Count = new Dictionary<int, List<double>>
		{
			{
				1,
				new List<double> { 0.0, 100.0 }
			},
			{
				2,
				new List<double> { 0.0, 100.0, 0.0 }
			},
			{
				3,
				new List<double> { 0.0, 100.0, 0.0 }
			},
			{
				4,
				new List<double> { 0.0, 100.0, 0.0 }
			},
			{
				5,
				new List<double> { 0.0, 100.0, 0.0 }
			},
			{
				6,
				new List<double> { 0.0, 100.0, 0.0 }
			},
			{
				7,
				new List<double> { 0.0, 83.058, -65.79 }
			},
			{
				8,
				new List<double> { 0.0, 61.153, 39.421, -16.974 }
			},
			{
				9,
				new List<double> { 0.0, 48.12, 62.788, -30.617 }
			},
			{
				10,
				new List<double> { 0.0, 32.543, 100.09, -52.542, 0.0, 0.0 }
			}
		};

		/// <summary>
		/// Sums equation[i] times x to the power i; an empty list gives 0, and {1, 2, 3} at x = 2
		/// gives 1 + 4 + 12 = 17.
		/// </summary>
		private static double CalculateDeductValueFromEquation(double x, List<double> equation)
		{
			double deductValue = 0.0;
			for (int i = 0; i < equation.Count; i++)
			{
				deductValue += equation[i] * Math.Pow(x, i);
			}
			return deductValue;
		}

		public static double CalculateDeductValue(PciAllClassificationType classification, PciSeverityLevel severity, double distressDensity)
		{
			// The indexer throws KeyNotFoundException for a pair without an entry, such as any
			// classification with severity None.
			List<double> equation = TypeSeverityToEquation[(classification, severity)];
			// The polynomial is evaluated at log10 of the density and clamped to 0..100: density 1
			// gives x = 0, so AsphaltCracking Low returns 79.78, while density 10 gives x = 1 and
			// a coefficient sum of 150.279, clamped to 100. A density of zero or below makes the
			// logarithm negative infinity or NaN, and Math.Max does not remove NaN.
			return Math.Min(Math.Max(CalculateDeductValueFromEquation(Math.Log10(distressDensity), equation), 0.0), 100.0);
		}

		public static double CalculateCorrectedDeductValue(int greaterThan2Count, double totalDeductValue)
		{
			// Counts outside 1..10 throw KeyNotFoundException.
			List<double> equation = CorrectedDeductEquationByGreaterThan2Count[greaterThan2Count];
			// Unlike CalculateDeductValue, the total is used directly rather than its logarithm:
			// count 7 with a total of 0.5 gives 83.058*0.5 - 65.79*0.25 = 25.0815, while count 1
			// multiplies by 100, so any total above 1 clamps to 100.
			return Math.Min(Math.Max(CalculateDeductValueFromEquation(totalDeductValue, equation), 0.0), 100.0);
		}
	}
}
