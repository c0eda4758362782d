namespace Takeoff.Reports {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("QuantitiesDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class QuantitiesDataSet : global::System.Data.DataSet, IQuantitiesDataSet {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            if ((global::System.Data.SchemaSerializationMode.IncludeSchema.Equals(this.DetermineSchemaSerializationMode(reader)))) {
                this.Reset();
                ds.ReadXml(reader);
                if ((ds.Tables["Surfaces"] != null)) {
                    this.Tables.Add(new SurfacesDataTable(ds.Tables["Surfaces"]));
                }
                if ((ds.Tables["EarthenMaterials"] != null)) {
                    this.Tables.Add(new EarthenMaterialsDataTable(ds.Tables["EarthenMaterials"]));
                }
                if ((ds.Tables["AOIs"] != null)) {
                    this.Tables.Add(new AOIsDataTable(ds.Tables["AOIs"]));
                }
                if ((ds.Tables["Volumes"] != null)) {
                    this.Tables.Add(new VolumesDataTable(ds.Tables["Volumes"]));
                }
                if ((ds.Tables["VolumesPerMaterial"] != null)) {
                    this.Tables.Add(new VolumesPerMaterialDataTable(ds.Tables["VolumesPerMaterial"]));
                }
                if ((ds.Tables["VolumesPerAOI"] != null)) {
                    this.Tables.Add(new VolumesPerAOIDataTable(ds.Tables["VolumesPerAOI"]));
                }
                if ((ds.Tables["Statistics"] != null)) {
                    this.Tables.Add(new StatisticsDataTable(ds.Tables["Statistics"]));
                }
                if ((ds.Tables["TopsoilMaterials"] != null)) {
                    this.Tables.Add(new TopsoilMaterialsDataTable(ds.Tables["TopsoilMaterials"]));
                }
                if ((ds.Tables["TopsoilVolumesPerAOI"] != null)) {
                    this.Tables.Add(new TopsoilVolumesPerAOIDataTable(ds.Tables["TopsoilVolumesPerAOI"]));
                }
                if ((ds.Tables["TopsoilStatistics"] != null)) {
                    this.Tables.Add(new TopsoilStatisticsDataTable(ds.Tables["TopsoilStatistics"]));
                }
                if ((ds.Tables["ExistingAreaQuantities"] != null)) {
                    this.Tables.Add(new ExistingAreaQuantitiesDataTable(ds.Tables["ExistingAreaQuantities"]));
                }
                if ((ds.Tables["TotalExistingAreaQuantities"] != null)) {
                    this.Tables.Add(new TotalExistingAreaQuantitiesDataTable(ds.Tables["TotalExistingAreaQuantities"]));
                }
                if ((ds.Tables["EarthworkStatistics"] != null)) {
                    this.Tables.Add(new EarthworkStatisticsDataTable(ds.Tables["EarthworkStatistics"]));
                }
                if ((ds.Tables["DesignCountQuantities"] != null)) {
                    this.Tables.Add(new DesignCountQuantitiesDataTable(ds.Tables["DesignCountQuantities"]));
                }
                if ((ds.Tables["TotalDesignCountQuantities"] != null)) {
                    this.Tables.Add(new TotalDesignCountQuantitiesDataTable(ds.Tables["TotalDesignCountQuantities"]));
                }
                if ((ds.Tables["DesignLengthQuantities"] != null)) {
                    this.Tables.Add(new DesignLengthQuantitiesDataTable(ds.Tables["DesignLengthQuantities"]));
                }
                if ((ds.Tables["TotalDesignLengthQuantities"] != null)) {
                    this.Tables.Add(new TotalDesignLengthQuantitiesDataTable(ds.Tables["TotalDesignLengthQuantities"]));
                }
                if ((ds.Tables["DesignLengthWithCrossSectionalAreaQuantities"] != null)) {
                    this.Tables.Add(new DesignLengthWithCrossSectionalAreaQuantitiesDataTable(ds.Tables["DesignLengthWithCrossSectionalAreaQuantities"]));
                }
                if ((ds.Tables["TotalDesignLengthWithCrossSectionalAreaQuantities"] != null)) {
                    this.Tables.Add(new TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable(ds.Tables["TotalDesignLengthWithCrossSectionalAreaQuantities"]));
                }
                if ((ds.Tables["TopsoilStripping"] != null)) {
                    this.Tables.Add(new TopsoilStrippingDataTable(ds.Tables["TopsoilStripping"]));
                }
                if ((ds.Tables["TopsoilReplacement"] != null)) {
                    this.Tables.Add(new TopsoilReplacementDataTable(ds.Tables["TopsoilReplacement"]));
                }
                if ((ds.Tables["DesignAreaQuantities"] != null)) {
                    this.Tables.Add(new DesignAreaQuantitiesDataTable(ds.Tables["DesignAreaQuantities"]));
                }
                if ((ds.Tables["TotalDesignAreaQuantities"] != null)) {
                    this.Tables.Add(new TotalDesignAreaQuantitiesDataTable(ds.Tables["TotalDesignAreaQuantities"]));
                }
                if ((ds.Tables["BidPriceSummary"] != null)) {
                    this.Tables.Add(new BidPriceSummaryDataTable(ds.Tables["BidPriceSummary"]));
                }
                if ((ds.Tables["MaterialCostSummary"] != null)) {
                    this.Tables.Add(new MaterialCostSummaryDataTable(ds.Tables["MaterialCostSummary"]));
                }
                if ((ds.Tables["TotalTopsoilStripping"] != null)) {
                    this.Tables.Add(new TotalTopsoilStrippingDataTable(ds.Tables["TotalTopsoilStripping"]));
                }
                if ((ds.Tables["TotalTopsoilReplacement"] != null)) {
                    this.Tables.Add(new TotalTopsoilReplacementDataTable(ds.Tables["TotalTopsoilReplacement"]));
                }
                if ((ds.Tables["Overexcavate"] != null)) {
                    this.Tables.Add(new OverexcavateDataTable(ds.Tables["Overexcavate"]));
                }
                if ((ds.Tables["BorrowCostPerAOI"] != null)) {
                    this.Tables.Add(new BorrowCostPerAOIDataTable(ds.Tables["BorrowCostPerAOI"]));
                }
                if ((ds.Tables["warningTable"] != null)) {
                    this.Tables.Add(new WarningTableDataTable(ds.Tables["warningTable"]));
                }
                if ((ds.Tables["MaterialCostSummary2"] != null)) {
                    this.Tables.Add(new MaterialCostSummary2DataTable(ds.Tables["MaterialCostSummary2"]));
                }
                if ((ds.Tables["TopsoilVolumeStripping"] != null)) {
                    this.Tables.Add(new TopsoilVolumeStrippingDataTable(ds.Tables["TopsoilVolumeStripping"]));
                }
                if ((ds.Tables["TopsoilVolumeReplacement"] != null)) {
                    this.Tables.Add(new TopsoilVolumeReplacementDataTable(ds.Tables["TopsoilVolumeReplacement"]));
                }
                if ((ds.Tables["TopsoilVolumeExcess"] != null)) {
                    this.Tables.Add(new TopsoilVolumeExcessDataTable(ds.Tables["TopsoilVolumeExcess"]));
                }
                if ((ds.Tables["TopsoilVolumeSummary"] != null)) {
                    this.Tables.Add(new TopsoilVolumeSummaryDataTable(ds.Tables["TopsoilVolumeSummary"]));
                }
                if ((ds.Tables["MaterialCategoryTypeSummary"] != null)) {
                    this.Tables.Add(new MaterialCategoryTypeSummaryDataTable(ds.Tables["MaterialCategoryTypeSummary"]));
                }
                if ((ds.Tables["IndividualRegionMassEarthworks"] != null)) {
                    this.Tables.Add(new IndividualRegionMassEarthworksDataTable(ds.Tables["IndividualRegionMassEarthworks"]));
                }
                if ((ds.Tables["TopsoilNotes"] != null)) {
                    this.Tables.Add(new TopsoilNotesDataTable(ds.Tables["TopsoilNotes"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }
    }
}
