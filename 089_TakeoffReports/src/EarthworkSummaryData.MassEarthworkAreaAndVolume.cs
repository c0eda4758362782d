using System;
using System.Diagnostics;
using Microsoft.Reporting.WinForms;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.ConstructionReports;
using Brimeto.Vce.ViewModel;
using DecimalUnit = Brimeto.Sdk.Units.DecimalUnit;
using LinearUnitType=Brimeto.Sdk.DiskIO.LinearUnitType;
using Utility = Brimeto.Sdk.Construction.Utility;
using VolUnit=Brimeto.Sdk.Units.VolUnit;

namespace Takeoff.Reports
{
    public partial class EarthworkSummaryData
    {
        private partial class MaterialProperties : IComparable <MaterialProperties>
        {
            /// <summary>
            /// Field initialisers are not shown, so these values may be null; CompareTo reads the
            /// name through MaterialName.
            /// </summary>
            private readonly string materialName;
            private readonly string materialType;
            private readonly string bulkage;
            private readonly string compaction;
            private readonly string shrinkage;

            /// <summary>
            /// Orders material rows by name using the same comparer that MassEarthworkAreaAndVolume
            /// uses for site-improvement names.
            /// </summary>
            public int CompareTo(MaterialProperties other) => Compare.SmartCompare(MaterialName, other.MaterialName);
            public string MaterialName => this.materialName;
            public string MaterialType => this.materialType;
            public string Bulkage => this.bulkage;
            public string Compaction => this.compaction;
            public string Shrinkage => this.shrinkage;
        }
        /// <summary>
        /// Holds one row of a mass earthwork report in two forms: raw doubles in the m_ fields and
        /// formatted strings in the text properties. Update turns the doubles into the strings. The
        /// arithmetic methods change the doubles and blank the strings, so the text is stale until
        /// Update runs again.
        /// </summary>
        public class MassEarthworkAreaAndVolume : IComparable <MassEarthworkAreaAndVolume>
        {
            #region Variables
            /// <summary>
            /// Threshold below which a quantity counts as zero in ContainsValue. For example, 5e-7
            /// is treated as empty, while -0.001 is significant.
            /// </summary>
            private const double ValueTolerance = 1e-6;
            /// <summary>
            /// NaN marks a quantity that was never set. All eight numeric columns start as NaN
            /// rather than zero.
            /// </summary>
            public double m_AreaTotal = double.NaN;
            public double m_AreaCut = double.NaN;
            private string siteImprovementName;
            public double m_AreaFill = double.NaN;
            public double m_AreaOnGrade = double.NaN;
            private double bankFillValue = double.NaN;
            public double m_BankCut = double.NaN;
            private bool material;
            private bool remainingMaterial;
            /// <summary>
            /// Material rows never expose bank fill: the getter returns NaN whenever isMaterial is
            /// true, whatever is stored. Every internal read goes through this getter, including
            /// Add, ContainsValue, Update and the copy constructor. So bank fill on a material row
            /// is ignored by sums and tests and is formatted as NaN.
            /// </summary>
            public double m_BankFill
            {
                get
                {
                    return isMaterial ? double.NaN : this.bankFillValue;
                }
                set
                {
                    this.bankFillValue = value;
                }
            }
            public double m_AdjustedVolume
            {
                get
                {
                    return this.adjustedVolumeValue;
                }
                set
                {
                    // A NaN value never equals itself, so assigning NaN always reaches the store.
                    // Only an identical finite value is skipped.
                    if (adjustedVolumeValue == value)
                        return;
                    adjustedVolumeValue = value;
                }
            }
            private double adjustedVolumeValue = double.NaN;
            private bool subTotal;
            private bool total;
            private bool empty;
            /// <summary>
            /// Defaults to metres until a constructor assigns a unit. Update reads it only to
            /// produce the VolumePerOneTenth text.
            /// </summary>
            private Brimeto.Vce.Interfaces.Units.LinearType shortLengthUnitsToUse = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
            private string materialName = string.Empty;
            private string areaTotalText;
            private string areaCutText;
            private string areaFillText;
            private string areaOnGradeText;
            private string bankCutText;
            public double m_ExportImport = double.NaN;
            private string adjustedVolumeText;
            private string bankFillText;
            private string exportImportText;
            private string volumePerOneTenthText;

            public Brimeto.Vce.Interfaces.Units.LinearType ShortLengthUnitsToUse
            {
                get
                {
                    return this.shortLengthUnitsToUse;
                }
                set
                {
                    this.shortLengthUnitsToUse = value;
                }
            }

            #region Constructors
            /// <summary>
            /// Both name-less and named constructors call Update at once, so the text columns are
            /// formatted from the initial NaN values.
            /// </summary>
            public MassEarthworkAreaAndVolume(Brimeto.Vce.Interfaces.Units.LinearType shortLengthUnitsToUse)
            {
                ShortLengthUnitsToUse = shortLengthUnitsToUse;
                Update();
            }
            public MassEarthworkAreaAndVolume(string siteImprovementName, Brimeto.Vce.Interfaces.Units.LinearType shortLengthUnitsToUse)
            {
                ShortLengthUnitsToUse = shortLengthUnitsToUse;
                SiteImprovementName = siteImprovementName;
                Update();
            }
            /// <summary>
            /// A null source returns before anything is assigned. The result keeps NaN values, null
            /// text and the metre default, and Update is never called.
            /// </summary>
            public MassEarthworkAreaAndVolume(MassEarthworkAreaAndVolume other)
            {
                if (other == null)
                    return;
                m_AreaTotal = other.m_AreaTotal;
                m_AreaCut = other.m_AreaCut;
                m_AreaFill = other.m_AreaFill;
                m_AreaOnGrade = other.m_AreaOnGrade;
                // Reads through the masking getter, so copying a material row stores NaN as the
                // copy's bank fill.
                m_BankFill = other.m_BankFill;
                m_BankCut = other.m_BankCut;
                m_AdjustedVolume = other.m_AdjustedVolume;
                m_ExportImport = other.m_ExportImport;

                SiteImprovementName = other.SiteImprovementName;
                // Update at the end recomputes all nine text columns from the doubles copied
                // above, so these copied strings are overwritten.
                AreaTotal = other.AreaTotal;
                AreaCut = other.AreaCut;
                AreaFill = other.AreaFill;
                BankCut = other.BankCut;
                AdjustedVolume = other.AdjustedVolume;
                BankFill = other.BankFill;
                ExportImport = other.ExportImport;
                VolumePerOneTenth = other.VolumePerOneTenth;

                ShortLengthUnitsToUse = other.ShortLengthUnitsToUse;
                // isEmpty and the remaining-material flag are not copied; on the new instance they
                // stay at their default of false.
                isMaterial = other.isMaterial;
                isSubTotal = other.isSubTotal;
                isTotal = other.isTotal;
                MaterialName = other.MaterialName;
                Update();
            }

            /// <summary>
            /// The Conditional attribute removes calls to this method when the DEBUG symbol is not
            /// defined.
            /// </summary>
            [Conditional(nameof(Conditions.DEBUG))]
            public void Verify()
            {
            }

            [Conditional(nameof(Conditions.DEBUG))]
            public void ResetVerify()
            {
                AreaCut = string.Empty;
                BankCut = string.Empty;
                AdjustedVolume = string.Empty;
                BankFill = string.Empty;
                ExportImport = string.Empty;
            }
            #endregion
            public void ConvertToMaterial()
            {
                // isSiteImprovement is only the inverse of isMaterial, so assigning it false here
                // sets isMaterial to true again.
                isMaterial = true;
                isSubTotal = false;
                isSiteImprovement = false;
                isTotal = false;
            }
            public void ConvertToSiteImprovement()
            {
                // The flags are exclusive for a site-improvement row: it is neither a subtotal nor
                // a total.
                isMaterial = false;
                isSubTotal = false;
                isTotal = false;
                isSiteImprovement = true;
            }
            /// <summary>
            /// Array layout: 0 area total, 1 area cut, 2 area fill, 3 area on grade, 4 bank fill, 5
            /// bank cut, 6 adjusted volume, 7 export/import. Entries after index 7 are ignored.
            /// </summary>
            public MassEarthworkAreaAndVolume(Brimeto.Vce.Interfaces.Units.LinearType shortLengthUnitsToUse, string name, double[] values)
            {
                ShortLengthUnitsToUse = shortLengthUnitsToUse;
                // A null array, or one with fewer than eight entries, leaves all values NaN. In
                // that case the name is not stored and Update is not called, so every text column
                // stays null.
                if (null == values) return;
                if (values.Length < 8) return;
                m_AreaTotal = values[0];
                m_AreaCut = values[1];
                m_AreaFill = values[2];
                m_AreaOnGrade = values[3];
                m_BankFill = values[4];
                m_BankCut = values[5];
                m_AdjustedVolume = values[6];
                m_ExportImport = values[7];

                SiteImprovementName = name;
                Update();
            }
            /// <summary>
            /// Accumulates right into this instance and returns it for chaining. How NaN operands
            /// combine is decided by Utilities.Add. right must not be null.
            /// </summary>
            public MassEarthworkAreaAndVolume Add(MassEarthworkAreaAndVolume right)
            {
                m_AreaCut = Utilities.Add(m_AreaCut, right.m_AreaCut);
                m_AreaFill = Utilities.Add(m_AreaFill, right.m_AreaFill);
                m_AreaOnGrade = Utilities.Add(m_AreaOnGrade, right.m_AreaOnGrade);
                m_BankFill = Utilities.Add(m_BankFill, right.m_BankFill);
                m_BankCut = Utilities.Add(m_BankCut, right.m_BankCut);
                m_AdjustedVolume = Utilities.Add(m_AdjustedVolume, right.m_AdjustedVolume);
                m_AreaTotal = Utilities.Add(m_AreaTotal, right.m_AreaTotal);
                m_ExportImport = Utilities.Add(m_ExportImport, right.m_ExportImport);

                // Blanks the text because it no longer matches the summed values. Callers must
                // call Update to format the new totals. AreaOnGrade is not blanked here and keeps
                // its old text.
                BankFill = string.Empty;
                AreaFill = string.Empty;
                ExportImport = string.Empty;
                AreaCut = string.Empty;
                AreaTotal = string.Empty;
                BankCut = string.Empty;
                AdjustedVolume = string.Empty;
                VolumePerOneTenth = string.Empty;

                return this;
            }
            /// <summary>
            /// Leaves both operands unchanged: the copy constructor starts the result from left,
            /// including left's row flags and units.
            /// </summary>
            public static MassEarthworkAreaAndVolume Add(MassEarthworkAreaAndVolume left, MassEarthworkAreaAndVolume right)
            {
                var result = new MassEarthworkAreaAndVolume(left);
                // With a null right operand the result is simply a formatted copy of left.
                if (right == null)
                    return result;
                // The name survives only when both rows share it. For example, adding "Pad A" to
                // "Pad B" gives an empty name, while two "Pad A" rows keep "Pad A".
                if (left.SiteImprovementName == right.SiteImprovementName)
                {
                    result.SiteImprovementName = left.SiteImprovementName;
                }
                else
                {
                    result.SiteImprovementName = string.Empty;
                }

                // The sum is built from left's and right's values, overwriting what the copy
                // constructor put in the result.
                result.m_AreaCut = Utilities.Add(left.m_AreaCut, right.m_AreaCut);
                result.m_AreaFill = Utilities.Add(left.m_AreaFill, right.m_AreaFill);
                result.m_AreaOnGrade = Utilities.Add(left.m_AreaOnGrade, right.m_AreaOnGrade);
                result.m_BankFill = Utilities.Add(left.m_BankFill, right.m_BankFill);
                result.m_BankCut = Utilities.Add(left.m_BankCut, right.m_BankCut);
                result.m_AdjustedVolume = Utilities.Add(left.m_AdjustedVolume, right.m_AdjustedVolume);
                result.m_AreaTotal = Utilities.Add(left.m_AreaTotal, right.m_AreaTotal);
                result.m_ExportImport = Utilities.Add(left.m_ExportImport, right.m_ExportImport);

                // Unlike the instance Add, all nine text columns are blanked, so the result needs
                // an Update before it is shown.
                result.AreaFill = string.Empty;
                result.AreaOnGrade = string.Empty;
                result.BankFill = string.Empty;
                result.BankCut = string.Empty;
                result.AdjustedVolume = string.Empty;
                result.VolumePerOneTenth = string.Empty;
                result.ExportImport = string.Empty;
                result.AreaCut = string.Empty;
                result.AreaTotal = string.Empty;

                return result;
            }
            public static MassEarthworkAreaAndVolume operator +(MassEarthworkAreaAndVolume left, MassEarthworkAreaAndVolume right)
            {
                return Add(left, right);
            }
            #endregion
            #region Methods
            public MassEarthworkAreaAndVolume Update()
            {
                return Update(ShortLengthUnitsToUse);
            }
            /// <summary>
            /// The unit argument affects only the VolumePerOneTenth column and is not stored.
            /// ShortLengthUnitsToUse keeps its value.
            /// </summary>
            public MassEarthworkAreaAndVolume Update(Brimeto.Vce.Interfaces.Units.LinearType shortLengthUnitsToUse)
            {
                // Areas go through the Area formatter and volumes through the Volume formatter.
                // The bank-fill input passes through the getter, so a material row formats NaN
                // here.
                AreaCut = EarthworkSummaryData.Area(m_AreaCut);
                AreaFill = EarthworkSummaryData.Area(m_AreaFill);
                AreaOnGrade = EarthworkSummaryData.Area(m_AreaOnGrade);
                BankFill = EarthworkSummaryData.Volume(m_BankFill);
                BankCut = EarthworkSummaryData.Volume(m_BankCut);
                AdjustedVolume = EarthworkSummaryData.Volume(m_AdjustedVolume);
                AreaTotal = EarthworkSummaryData.Area(m_AreaTotal);
                ExportImport = EarthworkSummaryData.Volume(m_ExportImport);
                // This column is derived from the total area rather than from any of the volume
                // values.
                VolumePerOneTenth = EarthworkSummaryData.VolumePerOneTenth(shortLengthUnitsToUse, m_AreaTotal);

                return this;
            }
            /// <summary>
            /// NaN counts as no value. Otherwise the magnitude must reach ValueTolerance, so
            /// negative values such as export/import quantities count as well.
            /// </summary>
            private bool HasSignificantValue(double value)
            {
                return double.IsNaN(value) ? false : Math.Abs(value) >= ValueTolerance;
            }
            /// <summary>
            /// Returns true as soon as any of the eight quantities is significant. It returns false
            /// only when every quantity is NaN or smaller in magnitude than 1e-6. On a material
            /// row, bank fill is never considered.
            /// </summary>
            public bool ContainsValue()
            {
                if (HasSignificantValue(m_AreaCut))
                    return true;
                if (HasSignificantValue(m_AreaFill))
                    return true;
                if (HasSignificantValue(m_AreaOnGrade))
                    return true;
                if (HasSignificantValue(m_BankCut))
                    return true;
                if (HasSignificantValue(m_AdjustedVolume))
                    return true;
                if (HasSignificantValue(m_BankFill))
                    return true;
                if (HasSignificantValue(m_ExportImport))
                    return true;
                return HasSignificantValue(m_AreaTotal);
            }
            /// <summary>
            /// Sorts rows by site-improvement name only, so rows with the same name compare equal
            /// whatever their values. other must not be null.
            /// </summary>
            public int CompareTo(MassEarthworkAreaAndVolume other)
            {
                return Compare.SmartCompare(SiteImprovementName, other.SiteImprovementName);
            }
            public string SiteImprovementName
            {
                get
                {
                    return this.siteImprovementName;
                }
                set
                {
                    this.siteImprovementName = value;
                }
            }

            public bool isMaterial
            {
                get
                {
                    return this.material;
                }
                internal set
                {
                    this.material = value;
                }
            }
            /// <summary>
            /// The stored flag counts only while the row is a material. It survives conversions, so
            /// converting back to a material restores its previous value.
            /// </summary>
            public bool isRemainingMaterial
            {
                get
                {
                    return isMaterial && this.remainingMaterial;
                }
                set
                {
                    this.remainingMaterial = value;
                }
            }

            public string MaterialName
            {
                get
                {
                    return this.materialName;
                }
                internal set
                {
                    this.materialName = value;
                }
            }

            /// <summary>
            /// No separate field backs this flag. Reading it negates isMaterial, and setting it
            /// writes the negation into isMaterial.
            /// </summary>
            public bool isSiteImprovement
            {
                get
                {
                    return !isMaterial;
                }
                set
                {
                    isMaterial = !value;
                }
            }

            public bool isSubTotal
            {
                get
                {
                    return this.subTotal;
                }
                internal set
                {
                    this.subTotal = value;
                }
            }

            public bool isTotal
            {
                get
                {
                    return this.total;
                }
                internal set
                {
                    this.total = value;
                }
            }

            /// <summary>
            /// Nothing in this class reads or sets the flag apart from this property.
            /// </summary>
            public bool isEmpty
            {
                get
                {
                    return this.empty;
                }
                internal set
                {
                    this.empty = value;
                }
            }

            /// <summary>
            /// The private setter means only this class writes the total-area text, through Update,
            /// Add and the copy constructor.
            /// </summary>
            public string AreaTotal
            {
                get
                {
                    return areaTotalText;
                }
                private set
                {
                    areaTotalText = value;
                }
            }

            public string AreaCut
            {
                get
                {
                    return areaCutText;
                }
                set
                {
                    areaCutText = value;
                }
            }

            public string AreaFill
            {
                get
                {
                    return areaFillText;
                }
                set
                {
                    areaFillText = value;
                }
            }

            public string AreaOnGrade
            {
                get
                {
                    return areaOnGradeText;
                }
                set
                {
                    areaOnGradeText = value;
                }
            }

            public string BankCut
            {
                get
                {
                    return bankCutText;
                }
                set
                {
                    bankCutText = value;
                }
            }

            public string AdjustedVolume
            {
                get
                {
                    return adjustedVolumeText;
                }
                set
                {
                    adjustedVolumeText = value;
                }
            }

            /// <summary>
            /// Holds the formatted bank fill, which is the NaN formatting for material rows. It is
            /// written only inside this class.
            /// </summary>
            public string BankFill
            {
                get
                {
                    return bankFillText;
                }
                private set
                {
                    bankFillText = value;
                }
            }

            public string ExportImport
            {
                get
                {
                    return exportImportText;
                }
                private set
                {
                    exportImportText = value;
                }
            }

            /// <summary>
            /// Text derived by Update from the total area and the short length unit. It is blanked
            /// by Add and rebuilt only by Update.
            /// </summary>
            public string VolumePerOneTenth
            {
                get
                {
                    return volumePerOneTenthText;
                }

                private set
                {
                    volumePerOneTenthText = value;
                }
            }
            #endregion
        }
    }
}
