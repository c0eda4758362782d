namespace Takeoff.Reports {
    public partial class QuantitiesDataSet : global::System.Data.DataSet, Takeoff.Reports.IQuantitiesDataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableSurfaces = ((global::Takeoff.Reports.QuantitiesDataSet.SurfacesDataTable)(base.Tables["Surfaces"]));
            if ((initTable == true)) {
                if ((this.tableSurfaces != null)) {
                    this.tableSurfaces.InitVars();
                }
            }
            this.tableEarthenMaterials = ((global::Takeoff.Reports.QuantitiesDataSet.EarthenMaterialsDataTable)(base.Tables["EarthenMaterials"]));
            if ((initTable == true)) {
                if ((this.tableEarthenMaterials != null)) {
                    this.tableEarthenMaterials.InitVars();
                }
            }
            this.tableAOIs = ((global::Takeoff.Reports.QuantitiesDataSet.AOIsDataTable)(base.Tables["AOIs"]));
            if ((initTable == true)) {
                if ((this.tableAOIs != null)) {
                    this.tableAOIs.InitVars();
                }
            }
            this.tableVolumes = ((global::Takeoff.Reports.QuantitiesDataSet.VolumesDataTable)(base.Tables["Volumes"]));
            if ((initTable == true)) {
                if ((this.tableVolumes != null)) {
                    this.tableVolumes.InitVars();
                }
            }
            this.tableVolumesPerMaterial = ((global::Takeoff.Reports.QuantitiesDataSet.VolumesPerMaterialDataTable)(base.Tables["VolumesPerMaterial"]));
            if ((initTable == true)) {
                if ((this.tableVolumesPerMaterial != null)) {
                    this.tableVolumesPerMaterial.InitVars();
                }
            }
            this.tableVolumesPerAOI = ((global::Takeoff.Reports.QuantitiesDataSet.VolumesPerAOIDataTable)(base.Tables["VolumesPerAOI"]));
            if ((initTable == true)) {
                if ((this.tableVolumesPerAOI != null)) {
                    this.tableVolumesPerAOI.InitVars();
                }
            }
            this.tableStatistics = ((global::Takeoff.Reports.QuantitiesDataSet.StatisticsDataTable)(base.Tables["Statistics"]));
            if ((initTable == true)) {
                if ((this.tableStatistics != null)) {
                    this.tableStatistics.InitVars();
                }
            }
            this.tableTopsoilMaterials = ((global::Takeoff.Reports.QuantitiesDataSet.TopsoilMaterialsDataTable)(base.Tables["TopsoilMaterials"]));
            if ((initTable == true)) {
                if ((this.tableTopsoilMaterials != null)) {
                    this.tableTopsoilMaterials.InitVars();
                }
            }
            this.tableTopsoilVolumesPerAOI = ((global::Takeoff.Reports.QuantitiesDataSet.TopsoilVolumesPerAOIDataTable)(base.Tables["TopsoilVolumesPerAOI"]));
            if ((initTable == true)) {
                if ((this.tableTopsoilVolumesPerAOI != null)) {
                    this.tableTopsoilVolumesPerAOI.InitVars();
                }
            }
            this.tableTopsoilStatistics = ((global::Takeoff.Reports.QuantitiesDataSet.TopsoilStatisticsDataTable)(base.Tables["TopsoilStatistics"]));
            if ((initTable == true)) {
                if ((this.tableTopsoilStatistics != null)) {
                    this.tableTopsoilStatistics.InitVars();
                }
            }
            this.tableExistingAreaQuantities = ((global::Takeoff.Reports.QuantitiesDataSet.ExistingAreaQuantitiesDataTable)(base.Tables["ExistingAreaQuantities"]));
            if ((initTable == true)) {
                if ((this.tableExistingAreaQuantities != null)) {
                    this.tableExistingAreaQuantities.InitVars();
                }
            }
            this.tableTotalExistingAreaQuantities = ((global::Takeoff.Reports.QuantitiesDataSet.TotalExistingAreaQuantitiesDataTable)(base.Tables["TotalExistingAreaQuantities"]));
            if ((initTable == true)) {
                if ((this.tableTotalExistingAreaQuantities != null)) {
                    this.tableTotalExistingAreaQuantities.InitVars();
                }
            }
            this.tableEarthworkStatistics = ((global::Takeoff.Reports.QuantitiesDataSet.EarthworkStatisticsDataTable)(base.Tables["EarthworkStatistics"]));
            if ((initTable == true)) {
                if ((this.tableEarthworkStatistics != null)) {
                    this.tableEarthworkStatistics.InitVars();
                }
            }
            this.tableDesignCountQuantities = ((global::Takeoff.Reports.QuantitiesDataSet.DesignCountQuantitiesDataTable)(base.Tables["DesignCountQuantities"]));
            if ((initTable == true)) {
                if ((this.tableDesignCountQuantities != null)) {
                    this.tableDesignCountQuantities.InitVars();
                }
            }
            this.tableTotalDesignCountQuantities = ((global::Takeoff.Reports.QuantitiesDataSet.TotalDesignCountQuantitiesDataTable)(base.Tables["TotalDesignCountQuantities"]));
            if ((initTable == true)) {
                if ((this.tableTotalDesignCountQuantities != null)) {
                    this.tableTotalDesignCountQuantities.InitVars();
                }
            }
            this.tableDesignLengthQuantities = ((global::Takeoff.Reports.QuantitiesDataSet.DesignLengthQuantitiesDataTable)(base.Tables["DesignLengthQuantities"]));
            if ((initTable == true)) {
                if ((this.tableDesignLengthQuantities != null)) {
                    this.tableDesignLengthQuantities.InitVars();
                }
            }
            this.tableTotalDesignLengthQuantities = ((global::Takeoff.Reports.QuantitiesDataSet.TotalDesignLengthQuantitiesDataTable)(base.Tables["TotalDesignLengthQuantities"]));
            if ((initTable == true)) {
                if ((this.tableTotalDesignLengthQuantities != null)) {
                    this.tableTotalDesignLengthQuantities.InitVars();
                }
            }
            this.tableDesignLengthWithCrossSectionalAreaQuantities = ((global::Takeoff.Reports.QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesDataTable)(base.Tables["DesignLengthWithCrossSectionalAreaQuantities"]));
            if ((initTable == true)) {
                if ((this.tableDesignLengthWithCrossSectionalAreaQuantities != null)) {
                    this.tableDesignLengthWithCrossSectionalAreaQuantities.InitVars();
                }
            }
            this.tableTotalDesignLengthWithCrossSectionalAreaQuantities = ((global::Takeoff.Reports.QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable)(base.Tables["TotalDesignLengthWithCrossSectionalAreaQuantities"]));
            if ((initTable == true)) {
                if ((this.tableTotalDesignLengthWithCrossSectionalAreaQuantities != null)) {
                    this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.InitVars();
                }
            }
            this.tableTopsoilStripping = ((global::Takeoff.Reports.QuantitiesDataSet.TopsoilStrippingDataTable)(base.Tables["TopsoilStripping"]));
            if ((initTable == true)) {
                if ((this.tableTopsoilStripping != null)) {
                    this.tableTopsoilStripping.InitVars();
                }
            }
            this.tableTopsoilReplacement = ((global::Takeoff.Reports.QuantitiesDataSet.TopsoilReplacementDataTable)(base.Tables["TopsoilReplacement"]));
            if ((initTable == true)) {
                if ((this.tableTopsoilReplacement != null)) {
                    this.tableTopsoilReplacement.InitVars();
                }
            }
            this.tableDesignAreaQuantities = ((global::Takeoff.Reports.QuantitiesDataSet.DesignAreaQuantitiesDataTable)(base.Tables["DesignAreaQuantities"]));
            if ((initTable == true)) {
                if ((this.tableDesignAreaQuantities != null)) {
                    this.tableDesignAreaQuantities.InitVars();
                }
            }
            this.tableTotalDesignAreaQuantities = ((global::Takeoff.Reports.QuantitiesDataSet.TotalDesignAreaQuantitiesDataTable)(base.Tables["TotalDesignAreaQuantities"]));
            if ((initTable == true)) {
                if ((this.tableTotalDesignAreaQuantities != null)) {
                    this.tableTotalDesignAreaQuantities.InitVars();
                }
            }
            this.tableBidPriceSummary = ((global::Takeoff.Reports.QuantitiesDataSet.BidPriceSummaryDataTable)(base.Tables["BidPriceSummary"]));
            if ((initTable == true)) {
                if ((this.tableBidPriceSummary != null)) {
                    this.tableBidPriceSummary.InitVars();
                }
            }
            this.tableMaterialCostSummary = ((global::Takeoff.Reports.QuantitiesDataSet.MaterialCostSummaryDataTable)(base.Tables["MaterialCostSummary"]));
            if ((initTable == true)) {
                if ((this.tableMaterialCostSummary != null)) {
                    this.tableMaterialCostSummary.InitVars();
                }
            }
            this.tableTotalTopsoilStripping = ((global::Takeoff.Reports.QuantitiesDataSet.TotalTopsoilStrippingDataTable)(base.Tables["TotalTopsoilStripping"]));
            if ((initTable == true)) {
                if ((this.tableTotalTopsoilStripping != null)) {
                    this.tableTotalTopsoilStripping.InitVars();
                }
            }
            this.tableTotalTopsoilReplacement = ((global::Takeoff.Reports.QuantitiesDataSet.TotalTopsoilReplacementDataTable)(base.Tables["TotalTopsoilReplacement"]));
            if ((initTable == true)) {
                if ((this.tableTotalTopsoilReplacement != null)) {
                    this.tableTotalTopsoilReplacement.InitVars();
                }
            }
            this.tableOverexcavate = ((global::Takeoff.Reports.QuantitiesDataSet.OverexcavateDataTable)(base.Tables["Overexcavate"]));
            if ((initTable == true)) {
                if ((this.tableOverexcavate != null)) {
                    this.tableOverexcavate.InitVars();
                }
            }
            this.tableBorrowCostPerAOI = ((global::Takeoff.Reports.QuantitiesDataSet.BorrowCostPerAOIDataTable)(base.Tables["BorrowCostPerAOI"]));
            if ((initTable == true)) {
                if ((this.tableBorrowCostPerAOI != null)) {
                    this.tableBorrowCostPerAOI.InitVars();
                }
            }
            this.tableWarningTable = ((global::Takeoff.Reports.QuantitiesDataSet.WarningTableDataTable)(base.Tables["WarningTable"]));
            if ((initTable == true)) {
                if ((this.tableWarningTable != null)) {
                    this.tableWarningTable.InitVars();
                }
            }
            this.tableMaterialCostSummary2 = ((global::Takeoff.Reports.QuantitiesDataSet.MaterialCostSummary2DataTable)(base.Tables["MaterialCostSummary2"]));
            if ((initTable == true)) {
                if ((this.tableMaterialCostSummary2 != null)) {
                    this.tableMaterialCostSummary2.InitVars();
                }
            }
            this.tableTopsoilVolumeStripping = ((global::Takeoff.Reports.QuantitiesDataSet.TopsoilVolumeStrippingDataTable)(base.Tables["TopsoilVolumeStripping"]));
            if ((initTable == true)) {
                if ((this.tableTopsoilVolumeStripping != null)) {
                    this.tableTopsoilVolumeStripping.InitVars();
                }
            }
            this.tableTopsoilVolumeReplacement = ((global::Takeoff.Reports.QuantitiesDataSet.TopsoilVolumeReplacementDataTable)(base.Tables["TopsoilVolumeReplacement"]));
            if ((initTable == true)) {
                if ((this.tableTopsoilVolumeReplacement != null)) {
                    this.tableTopsoilVolumeReplacement.InitVars();
                }
            }
            this.tableTopsoilVolumeExcess = ((global::Takeoff.Reports.QuantitiesDataSet.TopsoilVolumeExcessDataTable)(base.Tables["TopsoilVolumeExcess"]));
            if ((initTable == true)) {
                if ((this.tableTopsoilVolumeExcess != null)) {
                    this.tableTopsoilVolumeExcess.InitVars();
                }
            }
            this.tableTopsoilVolumeSummary = ((global::Takeoff.Reports.QuantitiesDataSet.TopsoilVolumeSummaryDataTable)(base.Tables["TopsoilVolumeSummary"]));
            if ((initTable == true)) {
                if ((this.tableTopsoilVolumeSummary != null)) {
                    this.tableTopsoilVolumeSummary.InitVars();
                }
            }
            this.tableMaterialCategoryTypeSummary = ((global::Takeoff.Reports.QuantitiesDataSet.MaterialCategoryTypeSummaryDataTable)(base.Tables["MaterialCategoryTypeSummary"]));
            if ((initTable == true)) {
                if ((this.tableMaterialCategoryTypeSummary != null)) {
                    this.tableMaterialCategoryTypeSummary.InitVars();
                }
            }
            this.tableIndividualRegionMassEarthworks = ((global::Takeoff.Reports.QuantitiesDataSet.IndividualRegionMassEarthworksDataTable)(base.Tables["IndividualRegionMassEarthworks"]));
            if ((initTable == true)) {
                if ((this.tableIndividualRegionMassEarthworks != null)) {
                    this.tableIndividualRegionMassEarthworks.InitVars();
                }
            }
            this.tableTopsoilNotes = ((global::Takeoff.Reports.QuantitiesDataSet.TopsoilNotesDataTable)(base.Tables["TopsoilNotes"]));
            if ((initTable == true)) {
                if ((this.tableTopsoilNotes != null)) {
                    this.tableTopsoilNotes.InitVars();
                }
            }
        }
    }
}
