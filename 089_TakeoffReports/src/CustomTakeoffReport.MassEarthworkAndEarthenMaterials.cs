/*
 * Holds the nested row types for a takeoff report's mass earthwork and earthen material sections.
 * MassEarthworkAreaAndVolume keeps raw area and volume doubles in public m_ fields beside
 * formatted string copies: the array or copy constructor fills the doubles, and Update turns them
 * into display strings through Area, Volume and CustomTakeoffReport.VolumePerOneTenth. Add and
 * operator + sum the doubles and blank the strings, so Update has to run again before the strings
 * are read. EarthenMaterial copies one dataset row, and EarthworkStatistic holds per-AOI
 * statistics as text. All three types sort by their name field through Compare.SmartCompare.
 */
using System;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.Reports;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Logging;
using Brimeto.Vce.Console;
using Brimeto.Vce.ReportEngine;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Surface;

namespace Takeoff.Reports
{
    public partial class CustomTakeoffReport : TakeoffReport
    {       
        /// <summary>
        /// One site improvement or material row, holding both the numbers that get summed and the
        /// strings that get shown; the strings are only current after Update.
        /// </summary>
        private class MassEarthworkAreaAndVolume : IComparable<MassEarthworkAreaAndVolume>
        {
            private string siteImprovementName;
            /// <summary>
            /// Backs isMaterial and isSiteImprovement; false by default, so a new object counts as
            /// a site improvement.
            /// </summary>
            private bool isMaterialName = false;

            /// <summary>
            /// Raw totals in the report's working units, the only values Add sums; the formatted
            /// properties are derived from these.
            /// </summary>
            public double m_AreaTotal = 0.0;
            public double m_AreaCut = 0.0;
            public double m_AreaFill = 0.0;
            public double m_AreaOnGrade = 0.0;
            public double m_BankCut = 0.0;
            public double m_AdjustedVolume = 0.0;
            public double m_BankFill = 0.0;
            public double m_ExportImport = 0.0;

            /// <summary>
            /// Formats the zero totals with Meter as the unit, so every string property holds text
            /// rather than null.
            /// </summary>
            public MassEarthworkAreaAndVolume() => Update(LinearType.Meter);
            public MassEarthworkAreaAndVolume(string name)
            {
                SiteImprovementName = name;

                Update(LinearType.Meter);
            }

            /// <summary>
            /// Copies raw and formatted values so the copy needs no Update; the material flag is
            /// not copied, so the copy is a site improvement. A null argument leaves zeros with
            /// null strings.
            /// </summary>
            public MassEarthworkAreaAndVolume(MassEarthworkAreaAndVolume another)
            {
                if (another != null)
                {
                    m_AreaCut = another.m_AreaCut;
                    m_AreaTotal = another.m_AreaTotal;
                    m_AreaOnGrade = another.m_AreaOnGrade;
                    m_AreaFill = another.m_AreaFill;
                    m_BankCut = another.m_BankCut;
                    m_AdjustedVolume = another.m_AdjustedVolume;
                    m_BankFill = another.m_BankFill;
                    m_ExportImport = another.m_ExportImport;

                    VolumePerOneTenth = another.VolumePerOneTenth;
                    AreaOnGrade = another.AreaOnGrade;
                    AreaFill = another.AreaFill;
                    AreaCut = another.AreaCut;
                    AreaTotal = another.AreaTotal;
                    ExportImport = another.ExportImport;
                    AdjustedVolume = another.AdjustedVolume;
                    BankFill = another.BankFill;
                    BankCut = another.BankCut;
                    SiteImprovementName = another.SiteImprovementName;
                }
            }

            /// <summary>
            /// The array order is total, cut, fill and on-grade area, then bank cut, adjusted, bank
            /// fill and export/import volume. With fewer than 8 elements only the name is set, the
            /// doubles stay zero and the strings stay null because Update is skipped. A null array
            /// throws on Length.
            /// </summary>
            public MassEarthworkAreaAndVolume(LinearType unit, string name, double[] dataArray)
            {
                SiteImprovementName = name;

                if (dataArray.Length < 8) return;

                m_AreaTotal = dataArray[0];
                m_AreaCut = dataArray[1];
                m_AreaFill = dataArray[2];
                m_AreaOnGrade = dataArray[3];
                m_BankCut = dataArray[4];
                m_AdjustedVolume = dataArray[5];
                m_BankFill = dataArray[6];
                m_ExportImport = dataArray[7];

                Update(unit);
            }

            /// <summary>
            /// Sums into this object and returns it for chaining; a null argument throws. The
            /// formatted strings are blanked except AreaOnGrade, which keeps its old text until the
            /// next Update.
            /// </summary>
            public MassEarthworkAreaAndVolume Add(MassEarthworkAreaAndVolume another)
            {
                //Add doubles
                m_AreaCut = Utilities.Add(m_AreaCut, another.m_AreaCut);
                m_AreaTotal = Utilities.Add(m_AreaTotal, another.m_AreaTotal);
                m_AreaOnGrade = Utilities.Add(m_AreaOnGrade, another.m_AreaOnGrade);
                m_AreaFill = Utilities.Add(m_AreaFill, another.m_AreaFill);
                m_BankCut = Utilities.Add(m_BankCut, another.m_BankCut);
                m_AdjustedVolume = Utilities.Add(m_AdjustedVolume, another.m_AdjustedVolume);
                m_BankFill = Utilities.Add(m_BankFill, another.m_BankFill);
                m_ExportImport = Utilities.Add(m_ExportImport, another.m_ExportImport);

                //Clear formatted doubles
                VolumePerOneTenth = string.Empty;
                AreaFill = string.Empty;
                AreaCut = string.Empty;
                AreaTotal = string.Empty;
                ExportImport = string.Empty;
                AdjustedVolume = string.Empty;
                BankFill = string.Empty;
                BankCut = string.Empty;

                return this;
            }

            /// <summary>
            /// Builds a new object and leaves both operands unchanged. A null b returns a copy of a
            /// with its formatted strings intact. A null a passes the copy step but throws when its
            /// name is read.
            /// </summary>
            public static MassEarthworkAreaAndVolume Add(MassEarthworkAreaAndVolume a, MassEarthworkAreaAndVolume b)
            {
                var returnThis = new MassEarthworkAreaAndVolume(a);

                if (b == null) return returnThis;

                // A name survives only when both sides share it: "Pad A" plus "Pad A" keeps "Pad
                // A", while "Pad A" plus "Road" gives an empty string.
                returnThis.SiteImprovementName = a.SiteImprovementName == b.SiteImprovementName ?
                    a.SiteImprovementName : string.Empty;

                //Add doubles
                returnThis.m_AreaCut = Utilities.Add(a.m_AreaCut, b.m_AreaCut);
                returnThis.m_AreaTotal = Utilities.Add(a.m_AreaTotal, b.m_AreaTotal);
                returnThis.m_AreaOnGrade = Utilities.Add(a.m_AreaOnGrade, b.m_AreaOnGrade);
                returnThis.m_AreaFill = Utilities.Add(a.m_AreaFill, b.m_AreaFill);
                returnThis.m_BankCut = Utilities.Add(a.m_BankCut, b.m_BankCut);
                returnThis.m_AdjustedVolume = Utilities.Add(a.m_AdjustedVolume, b.m_AdjustedVolume);
                returnThis.m_BankFill = Utilities.Add(a.m_BankFill, b.m_BankFill);
                returnThis.m_ExportImport = Utilities.Add(a.m_ExportImport, b.m_ExportImport);

                //Clear formatted doubles
                returnThis.VolumePerOneTenth = string.Empty;
                returnThis.AreaFill = string.Empty;
                returnThis.AreaCut = string.Empty;
                returnThis.AreaTotal = string.Empty;
                returnThis.ExportImport = string.Empty;
                returnThis.AdjustedVolume = string.Empty;
                returnThis.BankFill = string.Empty;
                returnThis.BankCut = string.Empty;
                returnThis.AreaOnGrade = string.Empty;

                return returnThis;
            }

            /// <summary>
            /// Goes through the static Add, so a + b leaves both operands unchanged, unlike
            /// a.Add(b), which changes a.
            /// </summary>
            public static MassEarthworkAreaAndVolume operator +(MassEarthworkAreaAndVolume left, MassEarthworkAreaAndVolume right)
            {
                return Add(left, right);
            }

            /// <summary>
            /// Formatted text for the properties below; null until Update or the copy constructor
            /// fills it, and emptied by Add.
            /// </summary>
            private string areaTotal;
            private string areaCut;
            private string areaFill;
            private string areaOnGrade;
            private string bankCut;
            private string adjustedVolume;
            private string bankFill;
            private string exportImport;
            private string volumePerOneTenth;

            /// <summary>
            /// The unit only affects VolumePerOneTenth, which is worked from m_AreaTotal; the other
            /// strings come from Area and Volume alone. Returns this so a sum can be formatted in
            /// one expression, as in (a + b).Update(unit).
            /// </summary>
            public MassEarthworkAreaAndVolume Update(LinearType unit)
            {
                AreaTotal = Area(m_AreaTotal);
                AreaCut = Area(m_AreaCut);
                AreaFill = Area(m_AreaFill);
                AreaOnGrade = Area(m_AreaOnGrade);
                BankCut = Volume(m_BankCut);
                AdjustedVolume = Volume(m_AdjustedVolume);
                BankFill = Volume(m_BankFill);
                ExportImport = Volume(m_ExportImport);
                VolumePerOneTenth = CustomTakeoffReport.VolumePerOneTenth(unit, m_AreaTotal);

                return this;
            }

            #region IComparable

            //Used for sorting
            public int CompareTo(MassEarthworkAreaAndVolume other) => Compare.SmartCompare(SiteImprovementName, other.SiteImprovementName);

            #endregion

            #region GettersAndSetters
            public string SiteImprovementName { get => siteImprovementName; set => siteImprovementName = value; }
            /// <summary>
            /// isMaterial and isSiteImprovement are two views of one flag: setting
            /// isSiteImprovement to true sets isMaterial to false, and the reverse.
            /// </summary>
            public bool isMaterial { get => isMaterialName; set => isMaterialName = value; }
            public bool isSiteImprovement { get => isMaterial == false; set => isMaterial = value == false; }
            /// <summary>
            /// Only AreaCut, AreaFill and AreaOnGrade can be set from outside; the other strings
            /// change only through Update, Add or the constructors.
            /// </summary>
            public string AreaTotal { get => areaTotal; private set => areaTotal = value; }
            public string AreaCut { get => areaCut; set => areaCut = value; }
            public string AreaFill { get => areaFill; set => areaFill = value; }
            public string AreaOnGrade { get => areaOnGrade; set => areaOnGrade = value; }
            public string BankCut { get => bankCut; private set => bankCut = value; }
            public string AdjustedVolume { get => adjustedVolume; private set => adjustedVolume = value; }
            public string BankFill { get => bankFill; private set => bankFill = value; }
            public string ExportImport { get => exportImport; private set => exportImport = value; }
            public string VolumePerOneTenth { get => volumePerOneTenth; private set => volumePerOneTenth = value; }
            #endregion
        }

        /// <summary>
        /// Read-only snapshot of one earthen materials row, sorted by MaterialName.
        /// </summary>
        private class EarthenMaterial : IComparable<EarthenMaterial>
        {
            public string MaterialName { get; }
            public string MaterialType { get; }
            public string Bulkage { get; }
            public string Compaction { get; }
            public string Shrinkage { get; }

            //Used for sorting
            public int CompareTo(EarthenMaterial other) => Compare.SmartCompare(MaterialName, other.MaterialName);

            /// <summary>
            /// Copies the row's values as they stand, without parsing or unit conversion; a null
            /// row throws.
            /// </summary>
            public EarthenMaterial(QuantitiesDataSet.EarthenMaterialsRow row)
            {
                MaterialName = row.Name;

                Bulkage = row.Bulkage;
                Shrinkage = row.Shrinkage;
                Compaction = row.Compaction;
                MaterialType = row.Type;
            }

        }

        private partial class EarthworkStatistic : IComparable<EarthworkStatistic>
        {
            //Used for sorting
            public int CompareTo(EarthworkStatistic other) => Compare.SmartCompare(AOI, other.AOI);

            /// <summary>
            /// AOI is the sort key. Every statistic is held as text, including the X, Y and Z parts
            /// of the maximum cut and fill points, so nothing here sums or converts them.
            /// </summary>
            public string AOI { get; set; }
            public string AvgCutDepth { get; set; }
            public string AvgFillDepth { get; set; }
            public string BankCutFillRatio { get; set; }
            public string MaxCutDepthX { get; set; }
            public string MaxCutDepthY { get; set; }
            public string MaxCutDepthZ { get; set; }
            public string MaxFillHeightX { get; set; }
            public string MaxFillHeightY { get; set; }
            public string MaxFillHeightZ { get; set; }
            public string TotalCutArea { get; set; }
            public string TotalCutLandArea { get; set; }
            public string TotalFillArea { get; set; }
            public string TotalFilllandArea { get; set; }
            public string TotalOnGradeArea { get; set; }
            public string TotalOnGradeLandArea { get; set; }
        }
    }
}
