// CustomTakeoffReport tables: the backing fields their properties read, and
// the totals its material summary adds under other names than the fields that hold them; the
// individual site-region table's check and material rows, handing on to the ones its other file holds under other names.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Units;

namespace Takeoff.Reports
{
    public partial class CustomTakeoffReport
    {
        internal partial class TableHeader
        {
            private string _title, _summaryTitle, _areaAbbrev, _areaLandAbbrev, _lengthAbbrev, _shortLengthAbbrev, _volumeAbbrev,
                _tableExistsCharacter;
        }

        private partial class TopsoilStrippingAreasAndVolumes
        {
            private TableHeader _tableHeaderData;
        }

        private partial class CustomTakeoffReportSettings
        {
            /// <summary>The serial number of the material collection the report takes.</summary>
            private uint _materialCollectionSerial;
        }

        private partial class SummaryOfMaterialVolume
        {
            /// <summary>The bank cut, loose haulage and compacted fill supplied (the totals add them).</summary>
            public double AvailableCutTotal { get => m_BankCut; set => m_BankCut = value; }
            public double LooseHaulageTotal { get => m_LooseHaulage; set => m_LooseHaulage = value; }
            public double SuppliedCompactedFillTotal { get => m_BankFillContribution; set => m_BankFillContribution = value; }
        }

        partial class SiteImprovementDetails
        {
            /// <summary>The length a site improvement's total line shows when its lines are length details (none).</summary>
            private const double m_LengthEmptyStateUnit = 0.0;
        }

        private partial class IndividualSiteRegionEarthworkVolumesAndAreas
        {
            /// <summary>Whether the area of interest has no site-region lines of its own (its summary and remaining materials are
            /// then added in its place), as the earthwork summary's copy of this table checks.</summary>
            private bool CheckAoiInSiteImprovements(string aoi, AllIndividualSiteRegionEarthworkVolumesAndAreas allMaterialVolumesAndAreasPerAoi)
                => !ListOfAOIsForMaterialsContains(aoi, allMaterialVolumesAndAreasPerAoi);

            private void ProcessMaterial(LinearType linearType, TakeoffReportSettings settings, SummaryOfAreasAndVolumes summaryVolumesPerAoi,
                IQuantitiesDataSet quantitiesDataSet, ref VolumesPerMaterialShowingAdjustedVolumes materialQuantities,
                IndividualSiteRegionEarthworkVolumesAndAreasLine totalVolumeAndArea, int line)
                => AppendMaterialQuantitiesDataToTable(linearType, settings, summaryVolumesPerAoi, quantitiesDataSet, ref materialQuantities, totalVolumeAndArea, line);
        }
    }
}
