/*
 * Groups site improvement detail lines under a running subtotal, and builds per-AOI earthwork
 * summaries from quantities data set rows. Add folds each line into SubTotal and also stores it,
 * and Complete then finalises that subtotal. An AoiSummary is seeded either from an AOIs row or
 * from a VolumesPerAOI row. It then reads cut and fill areas from matching EarthworkStatistics
 * rows and derives the neutral area. The string properties stay unset until FinalizeValues turns
 * the raw m_ fields into text through Area and Volume.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Brimeto.Sdk;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.ModelViews;
using Brimeto.Sdk.Report;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Conversions.Units;
using Brimeto.Vce.DataAccess;
using Brimeto.Vce.Interfaces.ViewModel;
using Brimeto.Vce.Notifications.BusinessLogic;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Services.Feature;
using Brimeto.Vce.Services.Utilities;
using Brimeto.Vce.Services.Workspace;
using Brimeto.Vce.UI.ConstructionReports;
using Brimeto.Vce.UI.ConstructionReports.Data;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.ViewModel.Extensions;
using Brimeto.Vce.ViewModel.Object;
using Brimeto.Vce.ViewModel.Project;
using Brimeto.Vce.ViewModel.Utilities;
using TotalQuantityDataSet = Brimeto.Vce.UI.ConstructionReports.TotalQuantityDataSet;
using LinearType = Brimeto.Vce.Interfaces.Units.LinearType;

namespace Takeoff.Reports;

public partial class CustomTakeoffReport : TakeoffReport
{
    internal partial class SiteImprovementDetailsForSiteImprovement
    {
        public SiteImprovementDetailsForSiteImprovement(string siteImprovement, LinearType linearType)
        {
            SiteImprovement = siteImprovement;
            // The subtotal is created up front with the localized subtotal label so that the first
            // Add can combine a line into it with the += operator.
            SubTotal = new SiteImprovementDetailsLine(Strings.TakeoffReport_SubTotal, linearType);
        }

        public void Add(SiteImprovementDetailsLine line)
        {
            SubTotal += line;
            Entries.Add(line);
        }

        public List<SiteImprovementDetailsLine> Entries { get; set; } = new List<SiteImprovementDetailsLine>();

        public SiteImprovementDetailsForSiteImprovement Complete(LinearType linearType)
        {
            // This should run once, after every Add. It returns this so a caller can finish and
            // collect the group in one expression.
            SubTotal.Update(linearType);
            return this;
        }
    }

    internal class AoiSummary : IComparable<AoiSummary>
    {
        public AoiSummary() { }

        public AoiSummary(IQuantitiesDataSet ds, QuantitiesDataSet.AOIsRow aoi)
        {
            Include(aoi);
            LoadEarthworksData(ds);
        }

        public AoiSummary(IQuantitiesDataSet ds, QuantitiesDataSet.VolumesPerAOIRow volume, LinearType linearType)
        {
            Name = volume.AOI;
            // Matching the localized remaining-area name sets this flag, which keeps isEmpty false
            // even when every quantity is zero.
            m_IsRemainingArea = Name == AssemblyContext.GetResourceString("RemainingArea", true);
            m_AreaTotal = volume.Area;
            Include(volume, linearType);
            LoadEarthworksData(ds);
        }

        public int CompareTo(AoiSummary other)
        {
            // Ordering is delegated to Compare.SmartCompare on Name. other.Name is read directly,
            // so other must not be null.
            return Compare.SmartCompare(Name, other.Name);
        }

        public string Name { get; set; }
        public bool m_IsRemainingArea;
        public int m_AreaBoundaryCount;
        public string AreaBoundaryCount { get; set; }
        public double m_AreaTotal;
        public string AreaTotal { get; private set; }
        public double m_AreaCut;
        public string AreaCut { get; set; }
        public double m_AreaFill;
        public string AreaFill { get; set; }
        public double m_AreaNeutral;
        public string AreaNeutral { get; set; }
        public double m_BankCut;
        public string BankCut { get; private set; }
        public double m_AdjustedVolume;
        public string AdjustedVolume { get; private set; }
        public double m_BankFill;
        public string BankFill { get; private set; }
        public double m_ExportImport;
        public string ExportImport { get; private set; }
        public string VolumePerOneTenth { get; private set; }

        public void FinalizeValues(LinearType linearType)
        {
            // A count below 1 shows as an empty cell rather than "0".
            AreaBoundaryCount = m_AreaBoundaryCount < 1 ? "" : m_AreaBoundaryCount.ToString(CultureInfo.CurrentCulture);

            AreaTotal = Area(m_AreaTotal);

            // The neutral area is recomputed only when it is effectively zero. For example, a
            // total of 100, cut of 30 and fill of 50 gives 20. Cut plus fill above the total
            // clamps the result to 0.
            if (m_AreaNeutral < LinearDistance.SmallValue)
            {
                m_AreaNeutral = Math.Max(0.0d, m_AreaTotal - m_AreaCut - m_AreaFill);
            }

            AreaCut = Area(m_AreaCut);
            AreaNeutral = Area(m_AreaNeutral);
            AreaFill = Area(m_AreaFill);

            BankCut = Volume(m_BankCut);
            AdjustedVolume = Volume(m_AdjustedVolume);
            BankFill = Volume(m_BankFill);
            ExportImport = Volume(m_ExportImport);
            VolumePerOneTenth = CustomTakeoffReport.VolumePerOneTenth(linearType, m_AreaTotal);
        }

        public bool isEmpty()
        {
            // A summary counts as empty only when it is not the remaining area and every quantity
            // is within tolerance of zero. Areas are checked against LinearDistance.SmallValue and
            // volumes against Ratios.SmallValue.
            return (m_IsRemainingArea == false)
                   && m_AreaBoundaryCount == 0
                   && Math.Abs(m_AreaTotal) < LinearDistance.SmallValue
                   && Math.Abs(m_AreaCut) < LinearDistance.SmallValue
                   && Math.Abs(m_AreaFill) < LinearDistance.SmallValue
                   && Math.Abs(m_AreaNeutral) < LinearDistance.SmallValue
                   && Math.Abs(m_BankCut) < Ratios.SmallValue
                   && Math.Abs(m_AdjustedVolume) < Ratios.SmallValue
                   && Math.Abs(m_BankFill) < Ratios.SmallValue
                   && Math.Abs(m_ExportImport) < Ratios.SmallValue;
        }

        public void Include(QuantitiesDataSet.AOIsRow aoi)
        {
            Name = aoi.Name;

            // The row's area replaces the total only when the current total is NaN or effectively
            // zero, so a total that is already set is kept. Name and boundary count are always
            // overwritten.
            if (double.IsNaN(m_AreaTotal) || m_AreaTotal < Ratios.SmallValue)
            {
                m_AreaTotal = aoi.Area;
            }

            m_AreaBoundaryCount = aoi.BoundaryCount;
        }

        public void Include(QuantitiesDataSet.VolumesPerAOIRow volume, LinearType linearType)
        {
            m_BankCut = volume.BankCut;
            m_AreaTotal = volume.Area;
            m_ExportImport = volume.BankExcess;
            m_AdjustedVolume = volume.BankFillContribution;
            m_BankFill = volume.BankFillRequired;
        }

        private void LoadEarthworksData(IQuantitiesDataSet ds)
        {
            // Single quotes are doubled for the Select filter expression, so a name such as Lot's
            // Pad becomes 'Lot''s Pad' and does not break the filter.
            var predicate = $"AOI = '{Name.Replace("'", "''")}'";

            var earthworkStats = (QuantitiesDataSet.EarthworkStatisticsRow[])ds.EarthworkStatistics.Select(predicate);

            // Only the first matching row is used. A null cut or fill column leaves the current
            // value, which is 0 on a new summary.
            if (earthworkStats.Length != 0)
            {
                var e = earthworkStats[0];
                if (!e.IsTotalCutAreaNull())
                {
                    m_AreaCut = e.TotalCutArea;
                }
                if (!e.IsTotalFillAreaNull())
                {
                    m_AreaFill = e.TotalFillArea;
                }
            }

            // Cut and fill have just been loaded, so neutral is the remainder of the total,
            // clamped at 0.
            m_AreaNeutral = Math.Max(0.0d, m_AreaTotal - m_AreaCut - m_AreaFill);
        }
    }
}
