/*
 * Describes the quantities data set that the report generator's GenerateReportData returns. It has
 * one strongly typed table per report section, covering areas of interest, surfaces, volumes,
 * topsoil, design quantities, costs and warnings. It also carries the general System.Data members
 * for tables, relations, schema mode, cloning and reading XML. Typed properties reach a section's
 * table directly, and code that has to walk every table can use Tables instead.
 */
using System.Data;

namespace Takeoff.Reports
{
    public interface IQuantitiesDataSet
    {
        string DataSetName { get; set; }
        QuantitiesDataSet.AOIsDataTable AOIs { get; }
        QuantitiesDataSet.BidPriceSummaryDataTable BidPriceSummary { get; }
        QuantitiesDataSet.BorrowCostPerAOIDataTable BorrowCostPerAOI { get; }
        QuantitiesDataSet.DesignAreaQuantitiesDataTable DesignAreaQuantities { get; }
        QuantitiesDataSet.DesignCountQuantitiesDataTable DesignCountQuantities { get; }
        QuantitiesDataSet.DesignLengthQuantitiesDataTable DesignLengthQuantities { get; }
        QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesDataTable DesignLengthWithCrossSectionalAreaQuantities { get; }
        QuantitiesDataSet.EarthenMaterialsDataTable EarthenMaterials { get; }
        QuantitiesDataSet.EarthworkStatisticsDataTable EarthworkStatistics { get; }
        QuantitiesDataSet.ExistingAreaQuantitiesDataTable ExistingAreaQuantities { get; }
        QuantitiesDataSet.IndividualRegionMassEarthworksDataTable IndividualRegionMassEarthworks { get; }
        QuantitiesDataSet.MaterialCategoryTypeSummaryDataTable MaterialCategoryTypeSummary { get; }
        QuantitiesDataSet.MaterialCostSummaryDataTable MaterialCostSummary { get; }
        QuantitiesDataSet.MaterialCostSummary2DataTable MaterialCostSummary2 { get; }
        QuantitiesDataSet.OverexcavateDataTable Overexcavate { get; }
        /// <summary>
        /// Holds the relations between the tables; in System.Data a relation links a parent table's
        /// columns to a child table's.
        /// </summary>
        DataRelationCollection Relations { get; }
        /// <summary>
        /// With System.Data, IncludeSchema writes the full schema alongside the data, while
        /// ExcludeSchema leaves it out for a reader that already knows the typed tables.
        /// </summary>
        SchemaSerializationMode SchemaSerializationMode { get; set; }
        QuantitiesDataSet.StatisticsDataTable Statistics { get; }
        QuantitiesDataSet.SurfacesDataTable Surfaces { get; }
        /// <summary>
        /// Every table in the set, reachable by name or index, for code that handles tables
        /// generically.
        /// </summary>
        DataTableCollection Tables { get; }
        QuantitiesDataSet.TopsoilMaterialsDataTable TopsoilMaterials { get; }
        QuantitiesDataSet.TopsoilNotesDataTable TopsoilNotes { get; }
        QuantitiesDataSet.TopsoilReplacementDataTable TopsoilReplacement { get; }
        QuantitiesDataSet.TopsoilStatisticsDataTable TopsoilStatistics { get; }
        QuantitiesDataSet.TopsoilStrippingDataTable TopsoilStripping { get; }
        QuantitiesDataSet.TopsoilVolumeExcessDataTable TopsoilVolumeExcess { get; }
        QuantitiesDataSet.TopsoilVolumeReplacementDataTable TopsoilVolumeReplacement { get; }
        QuantitiesDataSet.TopsoilVolumesPerAOIDataTable TopsoilVolumesPerAOI { get; }
        QuantitiesDataSet.TopsoilVolumeStrippingDataTable TopsoilVolumeStripping { get; }
        QuantitiesDataSet.TopsoilVolumeSummaryDataTable TopsoilVolumeSummary { get; }
        QuantitiesDataSet.TotalDesignAreaQuantitiesDataTable TotalDesignAreaQuantities { get; }
        QuantitiesDataSet.TotalDesignCountQuantitiesDataTable TotalDesignCountQuantities { get; }
        QuantitiesDataSet.TotalDesignLengthQuantitiesDataTable TotalDesignLengthQuantities { get; }
        QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable TotalDesignLengthWithCrossSectionalAreaQuantities { get; }
        QuantitiesDataSet.TotalExistingAreaQuantitiesDataTable TotalExistingAreaQuantities { get; }
        QuantitiesDataSet.TotalTopsoilReplacementDataTable TotalTopsoilReplacement { get; }
        QuantitiesDataSet.TotalTopsoilStrippingDataTable TotalTopsoilStripping { get; }
        QuantitiesDataSet.VolumesDataTable Volumes { get; }
        QuantitiesDataSet.VolumesPerAOIDataTable VolumesPerAOI { get; }
        QuantitiesDataSet.VolumesPerMaterialDataTable VolumesPerMaterial { get; }
        QuantitiesDataSet.WarningTableDataTable WarningTable { get; }
        /// <summary>
        /// Returns a plain DataSet rather than this interface; with System.Data, Clone copies
        /// tables and relations but no rows.
        /// </summary>
        DataSet Clone();
        /// <summary>
        /// Loads from the named file; the returned XmlReadMode tells how the XML was read, such as
        /// with an inline schema or an inferred one.
        /// </summary>
        XmlReadMode ReadXml(string filename);
    }
}
