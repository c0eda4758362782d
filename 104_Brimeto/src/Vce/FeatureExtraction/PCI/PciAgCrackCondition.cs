/*
 * Represents a PCI crack distress as a polygon that feeds PCI score calculation, carrying a
 * classification, a severity level, an area and a condition number that is kept per
 * classification. Changing the classification recolors the polygon and renumbers it against the
 * sibling conditions found through its PciBase site, so the site must be attached before the
 * classification is set, including through SetInitialProperties. Property setters go through
 * BodyTransact, while ReadBody assigns the fields directly and WriteBody stores them under
 * BodyFormat keys. DefineSelection exposes the type to the query system with the inherited polygon
 * query fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.FeatureExtraction.PCI;
using Brimeto.Vce.Interfaces.Alignment;
using Brimeto.Vce.Interfaces.Alignment.Linestring;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.SnapIn;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
    [SnapIn(Selectable = typeof(DefineSelection))]
    [System.Runtime.InteropServices.Guid("12FFC2DC-A6A3-4165-A50F-8F7126303526")]
    public class PciAgCrackCondition : Polygon, ICanBeUsedInPciScoreCalculation
    {
        #region private data

        /// <summary>
        /// Condition number, unique among sibling conditions of the same classification when it is
        /// assigned through ClassificationType; it is also shown in Name.
        /// </summary>
        private int conditionTypeID;
        private PciAgCrackClassificationType classificationType = PciAgCrackClassificationType.Undefined;
        private PciSeverityLevel severityLevel = PciSeverityLevel.None;
        private double area;

        #endregion //private data

        #region constructors

        public PciAgCrackCondition(UInt32 serialNumber)
            : base(serialNumber)
        {
        }

        #endregion // constructors

        #region public members

        /// <summary>
        /// This is the PCI condition number, for instance 5L (for long and transverse) or 7M (for alligator).
        /// These are defined in ASTM D6433. This value is the numeric portion.
        /// </summary>
        public int ConditionTypeID
        {
            get { return conditionTypeID; }
            // Only the ClassificationType setter assigns this, so the number changes only when the
            // classification changes.
            private set { BodyTransact.PropertyChanged(this, (v) => { conditionTypeID = v; }, value); }
        }

        public PciAgCrackClassificationType ClassificationType
        {
            get { return classificationType; }
            set
            {
                // Skipping an equal value keeps the current number, because a fresh search could
                // return a different, lower free number.
                if (classificationType != value)
                {
                    Color = value.ToAllClassificationType().PciConditionTypeToColor();
                    // The number is computed for the new value while classificationType still
                    // holds the old one; this condition is left out of the sibling search, so its
                    // own current number never blocks the result.
                    ConditionTypeID = GetNextAvailableID(value);
                    BodyTransact.PropertyChanged(this, (v) => { classificationType = v; }, value);
                }
            }
        }

        public PciSeverityLevel SeverityLevel
        {
            get { return severityLevel; }
            set { BodyTransact.PropertyChanged(this, (v) => { severityLevel = v; }, value); }
        }

        public double Area
        {
            get { return area; }
            set { BodyTransact.PropertyChanged(this, (v) => { area = v; }, value); }
        }
        
        public Unit DistressDisplayUnit
        {
            get
            {
                var areaBase = CurrentProject.Units.Area;
                return areaBase.DisplayType.ToPciUnit();
            }
        }

        public double GetDistressQuantity(Unit unit)
        {
            var areaBase = CurrentProject.Units.Area;
            // Area is held in the project's area base unit and is converted to the requested PCI
            // unit on each call.
            return areaBase.Convert(Area, unit.ToAreaUnit());
        }

        /// <summary>
        /// Records read with an unknown enum value load as Undefined or None, so they are not
        /// valid.
        /// </summary>
        public bool IsValid => ClassificationType != PciAgCrackClassificationType.Undefined && SeverityLevel != PciSeverityLevel.None;

        /// <summary>
        /// Gets the classification type that is used for PCI calculations.
        /// </summary>
        public PciAllClassificationType AllClassificationType
        {
            get { return classificationType.ToAllClassificationType(); }
        }

        #endregion

        public override string Name
        {
            get
            {
                return string.Format(
                    StringTable.Condition_Format_AllClassificationAndSeverityAndCondition,
                    AllClassificationType.GetLocalizedString(),
                    SeverityLevel.GetLocalizedString(),
                    conditionTypeID);
            }
        }

        public void SetInitialProperties(PciSeverityLevel severityLevel, double area)
        {
            SeverityLevel = severityLevel;
            // While the classification is still Undefined, setting Alligator runs the setter's
            // color and number assignment, which needs the PciBase site to be set already.
            ClassificationType = PciAgCrackClassificationType.Alligator; // Default to something.
            Area = area;
        }

        /// <summary>
        /// Finds the lowest condition type ID that is not used by the sibling conditions of the same classification.
        /// </summary>
        /// <param name="classificationType">The type of condition we are going to add.</param>
        /// <returns>The ID to use for the next condition.</returns>
        private int GetNextAvailableID(PciAgCrackClassificationType classificationType)
        {
            // The cast of GetSite() to PciBase relies on SetSite having refused any other site
            // type.
            List<int> existingIds =
                (from sibling in ((PciBase)GetSite()).OfType<PciAgCrackCondition>()
                 where sibling != this
                 where sibling.ClassificationType == classificationType
                 select sibling.ConditionTypeID).ToList();
            // It checks count+1 candidates starting at 0 against at most count used numbers, so
            // one candidate is always free. For example, siblings using 0 and 2 give candidates 0,
            // 1 and 2 and the result 1, and with no siblings the result is 0.
            return Enumerable.Range(0, existingIds.Count + 1).Except(existingIds).FirstOrDefault();
        }

        #region IPersistable members
        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            // The fields are assigned directly rather than through the setters, so loading keeps
            // the stored number and color instead of renumbering and recoloring.
            conditionTypeID = source.GetInt32(BodyFormat.ConditionType_0_1);

            var ctype = source.GetInt32(BodyFormat.ClfType_0_1);
            // An unknown stored integer falls back to Undefined, in the same way that severity
            // falls back to None below.
            classificationType = Enum.IsDefined(typeof(PciAgCrackClassificationType), ctype) ? (PciAgCrackClassificationType)ctype : PciAgCrackClassificationType.Undefined;

            var sev = source.GetInt32(BodyFormat.Severity_0_1);
            severityLevel = Enum.IsDefined(typeof(PciSeverityLevel), sev) ? (PciSeverityLevel)sev : PciSeverityLevel.None;

            area = source.GetDouble(BodyFormat.Area_0_1);

            base.ReadBody(concordance, transactionManager, source);
        }

        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            sink.AddValue(BodyFormat.ConditionType_0_1, conditionTypeID);
            base.WriteBody(concordance, sink);
            sink.AddValue(BodyFormat.Severity_0_1, (int)SeverityLevel);
            sink.AddValue(BodyFormat.ClfType_0_1, (int)classificationType);
            sink.AddValue(BodyFormat.Area_0_1, Area);
        }
        #endregion //IPersistable members

        public void SetSite(object site)
        {
            // Any site that is not a PciBase is rejected before base.SetSite runs, and
            // GetNextAvailableID depends on this.
            if (site as PciBase == null)
            {
                throw new SiteRefusedException(string.Format(StringTable.Error_WrongSiteTypeFormat, GetType().Name, typeof(PciBase).Name, site.GetType().Name));
            }
            base.SetSite(site);
        }

        /// <summary>
        /// Supplies the snap-in selection details for this type: the query fields, the implementer
        /// type and the localized type name.
        /// </summary>
        public class DefineSelection : IDefineSelectableType
        {
            public virtual FieldDefinitionCollection Fields
            {
                get { return new PciAgCrackConditionQueryFieldCollection(); }
            }
            public virtual Type Implementer
            {
                get { return typeof(PciAgCrackCondition); }
            }
            public virtual string TypeName
            {
                get { return StringTable.PciAgCrackCondition_TypeName; }
            }
        }

        /// <summary>
        /// It adds no fields of its own, so queries see only the inherited polygon fields.
        /// </summary>
        private class PciAgCrackConditionQueryFieldCollection : PolygonQueryFieldCollection
        {
        }
    }

    public static class PciAgCrackClassificationTypeExtensions
    {
        /// <summary>
        /// Converts by underlying integer value, so each member maps to the
        /// PciAllClassificationType member with the same number.
        /// </summary>
        public static PciAllClassificationType ToAllClassificationType(this PciAgCrackClassificationType type)
        {
            return (PciAllClassificationType)type;
        }
    }
}
