/*
 * A linestring feature that records one linear crack distress for PCI scoring: its classification,
 * severity, measured length and a sequence number within its classification. Setters route through
 * BodyTransact.PropertyChanged with SelfChangeOnly. Changing the classification also recolors the
 * feature and assigns the lowest condition ID that sibling conditions of the same classification
 * under the parent PciBase are not using. ReadBody and WriteBody persist the four values under the
 * same keys, and SetSite accepts only a PciBase parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.SnapIn;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	[SnapIn(Selectable = typeof(DefineSelection))]
	[Guid("D93AC98B-7620-453E-A345-2582B8A336D6")]
	public class PciLinearCrackCondition : Linestring, ICanBeUsedInPciScoreCalculation
	{
		/// <summary>
		/// Registers the type for selection, supplying its query fields, its implementing class and
		/// a display name from StringTable.
		/// </summary>
		public class DefineSelection : IDefineSelectableType
		{
			public virtual FieldDefinitionCollection Fields => new Fields();
			public virtual Type Implementer => typeof(PciLinearCrackCondition);
			public virtual string TypeName => StringTable.PciLinearCrackCondition_TypeName;
		}

		private class Fields : LinestringQueryFieldCollection { }

		int conditionTypeId = default;
		/// <summary>
		/// The setter is private: the ID changes only when ClassificationType changes or when it is
		/// read from storage.
		/// </summary>
		public int ConditionTypeID
		{
			get => conditionTypeId;
			private set => BodyTransact.PropertyChanged(this, v => conditionTypeId = v, value,
				SendGraphicsChangedOptions.SelfChangeOnly);
		}

		private PciLinearCrackClassificationType classificationType = default;
		public PciLinearCrackClassificationType ClassificationType
		{
			get => classificationType;
			set
			{
				// Only a real change recolors the feature and reassigns the ID.
				if (classificationType != value)
				{
					Color = PciConditionHelper.PciConditionTypeToColor(value.ToAllClassificationType());
					// This runs before the field changes, so siblings are matched against the new
					// value while this condition still holds the old one and is left out.
					ConditionTypeID = GetConditionTypeId(value);
					BodyTransact.PropertyChanged(this, v => classificationType = v, value,
						SendGraphicsChangedOptions.SelfChangeOnly);
				}
			}
		}

		PciSeverityLevel severityLevel = default;
		public PciSeverityLevel SeverityLevel
		{
			get => severityLevel;
			set => BodyTransact.PropertyChanged(this, v => severityLevel = v, value,
				SendGraphicsChangedOptions.SelfChangeOnly);
		}

		double length = default;
		public double Length
		{
			get => length;
			set => BodyTransact.PropertyChanged(this, v => length = v, value,
				SendGraphicsChangedOptions.SelfChangeOnly);
		}

		/// <summary>
		/// return Display unit
		/// </summary>
		public Unit DistressDisplayUnit =>
			CurrentProject.Units.Linear.DisplayType.ToPciUnit();

		/// <summary>
		/// return Specified Distress Linear Measurement
		/// </summary>
		public double GetDistressQuantity(Unit unit) =>
			CurrentProject.Units.Linear.Convert(length, unit.ToLinearUnit());

		public bool IsValid => classificationType != PciLinearCrackClassificationType.Undefined && severityLevel != PciSeverityLevel.None;
		public PciAllClassificationType AllClassificationType => classificationType.ToAllClassificationType();

		/// <summary>
		/// A condition with ID 2 reads "&lt;classification text&gt; - &lt;severity text&gt; - 2";
		/// either lookup throws if its resource string is missing.
		/// </summary>
		public override string Name =>
			$"{classificationType.ToAllClassificationType().GetLocalizedString()} - {severityLevel.GetLocalizedString()} - {conditionTypeId}";

		public PciLinearCrackCondition(uint serialNumber)
			: base(serialNumber)
		{ }

		/// <summary>
		/// The classification is set first, and it needs the condition to be sited under a PciBase
		/// for the ID lookup.
		/// </summary>
		public void SetInitialProperties(PciLinearCrackClassificationType classificationType, PciSeverityLevel severityLevel, double length)
		{
			ClassificationType = classificationType;
			Length = length;
			SeverityLevel = severityLevel;
		}

		private int GetConditionTypeId(PciLinearCrackClassificationType classificationType)
		{
			List<int> usedTypeIds = ((PciBase)GetSite()).OfType<PciLinearCrackCondition>().Where(cond => cond.ClassificationType == classificationType)
				.Select(cond => cond.ConditionTypeID).ToList();

			// The candidates run from 0 to Count, so one is always free; used IDs {0, 2} give
			// candidates 0..2 and return 1.
			return Enumerable.Range(0, usedTypeIds.Count + 1).Except(usedTypeIds).FirstOrDefault();
		}

		#region IPersistSnapIn support
		public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager,
			IPersistentComponentSource source)
		{
			// Fields are written directly, so reading neither recolors the feature nor reassigns
			// the ID.
			conditionTypeId = source.GetInt32(StringTable.ConditionTypeId);
			int classificationTypeInt = source.GetInt32(StringTable.ClassificationType);
			// Unknown stored integers fall back to Undefined or None instead of being cast, which
			// leaves IsValid false.
			if (Enum.IsDefined(typeof(PciLinearCrackClassificationType), classificationTypeInt))
				classificationType = (PciLinearCrackClassificationType)classificationTypeInt;
			else
				classificationType = PciLinearCrackClassificationType.Undefined;
			int severityLevelInt = source.GetInt32(StringTable.SeverityLevel);
			if (Enum.IsDefined(typeof(PciSeverityLevel), severityLevelInt))
				severityLevel = (PciSeverityLevel)severityLevelInt;
			else
				severityLevel = PciSeverityLevel.None;
			length = source.GetDouble(StringTable.Length);

			base.ReadBody(concordance, transactionManager, source);
		}

		public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
		{
			sink.AddValue(StringTable.ConditionTypeId, conditionTypeId);
			sink.AddValue(StringTable.ClassificationType, (int)classificationType);
			sink.AddValue(StringTable.SeverityLevel, (int)severityLevel);
			sink.AddValue(StringTable.Length, length);
			base.WriteBody(concordance, sink);
		}

		/// <summary>
		/// This hides the base SetSite rather than overriding it, so the PciBase check applies only
		/// to calls made through this type.
		/// </summary>
		public new void SetSite(object site)
		{
			if (!(site is PciBase))
				throw new SiteRefusedException($"SetSite: {GetType().Name} must have a {nameof(PciBase)} as parent, was {site.GetType().Name} instead");
			base.SetSite(site);
		}
		#endregion
	}
}
