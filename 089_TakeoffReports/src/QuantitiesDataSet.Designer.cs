namespace Takeoff.Reports {
    
    public partial class QuantitiesDataSet : global::System.Data.DataSet, IQuantitiesDataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected QuantitiesDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["Surfaces"] != null)) {
                    base.Tables.Add(new SurfacesDataTable(ds.Tables["Surfaces"]));
                }
                if ((ds.Tables["Earthwork_Materials"] != null)) {
                    base.Tables.Add(new EarthenMaterialsDataTable(ds.Tables["Earthwork_Materials"]));
                }
                if ((ds.Tables["AOIs"] != null)) {
                    base.Tables.Add(new AOIsDataTable(ds.Tables["AOIs"]));
                }
                if ((ds.Tables["Volumes"] != null)) {
                    base.Tables.Add(new VolumesDataTable(ds.Tables["Volumes"]));
                }
                if ((ds.Tables["VolumesPerMaterial"] != null)) {
                    base.Tables.Add(new VolumesPerMaterialDataTable(ds.Tables["VolumesPerMaterial"]));
                }
                if ((ds.Tables["VolumesPerAOI"] != null)) {
                    base.Tables.Add(new VolumesPerAOIDataTable(ds.Tables["VolumesPerAOI"]));
                }
                if ((ds.Tables["Statistics"] != null)) {
                    base.Tables.Add(new StatisticsDataTable(ds.Tables["Statistics"]));
                }
                if ((ds.Tables["Topsoil_Materials"] != null)) {
                    base.Tables.Add(new TopsoilMaterialsDataTable(ds.Tables["Topsoil_Materials"]));
                }
                if ((ds.Tables["TopsoilVolumesPerAOI"] != null)) {
                    base.Tables.Add(new TopsoilVolumesPerAOIDataTable(ds.Tables["TopsoilVolumesPerAOI"]));
                }
                if ((ds.Tables["TopsoilStatistics"] != null)) {
                    base.Tables.Add(new TopsoilStatisticsDataTable(ds.Tables["TopsoilStatistics"]));
                }
                if ((ds.Tables["ExistingAreaQuantities"] != null)) {
                    base.Tables.Add(new ExistingAreaQuantitiesDataTable(ds.Tables["ExistingAreaQuantities"]));
                }
                if ((ds.Tables["TotalExistingAreaQuantities"] != null)) {
                    base.Tables.Add(new TotalExistingAreaQuantitiesDataTable(ds.Tables["TotalExistingAreaQuantities"]));
                }
                if ((ds.Tables["EarthworkStatistics"] != null)) {
                    base.Tables.Add(new EarthworkStatisticsDataTable(ds.Tables["EarthworkStatistics"]));
                }
                if ((ds.Tables["DesignCountQuantities"] != null)) {
                    base.Tables.Add(new DesignCountQuantitiesDataTable(ds.Tables["DesignCountQuantities"]));
                }
                if ((ds.Tables["TotalDesignCountQuantities"] != null)) {
                    base.Tables.Add(new TotalDesignCountQuantitiesDataTable(ds.Tables["TotalDesignCountQuantities"]));
                }
                if ((ds.Tables["DesignLengthQuantities"] != null)) {
                    base.Tables.Add(new DesignLengthQuantitiesDataTable(ds.Tables["DesignLengthQuantities"]));
                }
                if ((ds.Tables["TotalDesignLengthQuantities"] != null)) {
                    base.Tables.Add(new TotalDesignLengthQuantitiesDataTable(ds.Tables["TotalDesignLengthQuantities"]));
                }
                if ((ds.Tables["DesignLengthWithCrossSectionalAreaQuantities"] != null)) {
                    base.Tables.Add(new DesignLengthWithCrossSectionalAreaQuantitiesDataTable(ds.Tables["DesignLengthWithCrossSectionalAreaQuantities"]));
                }
                if ((ds.Tables["TotalDesignLengthWithCrossSectionalAreaQuantities"] != null)) {
                    base.Tables.Add(new TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable(ds.Tables["TotalDesignLengthWithCrossSectionalAreaQuantities"]));
                }
                if ((ds.Tables["TopsoilStripping"] != null)) {
                    base.Tables.Add(new TopsoilStrippingDataTable(ds.Tables["TopsoilStripping"]));
                }
                if ((ds.Tables["TopsoilReplacement"] != null)) {
                    base.Tables.Add(new TopsoilReplacementDataTable(ds.Tables["TopsoilReplacement"]));
                }
                if ((ds.Tables["DesignAreaQuantities"] != null)) {
                    base.Tables.Add(new DesignAreaQuantitiesDataTable(ds.Tables["DesignAreaQuantities"]));
                }
                if ((ds.Tables["TotalDesignAreaQuantities"] != null)) {
                    base.Tables.Add(new TotalDesignAreaQuantitiesDataTable(ds.Tables["TotalDesignAreaQuantities"]));
                }
                if ((ds.Tables["BidPriceSummary"] != null)) {
                    base.Tables.Add(new BidPriceSummaryDataTable(ds.Tables["BidPriceSummary"]));
                }
                if ((ds.Tables["MaterialCostSummary"] != null)) {
                    base.Tables.Add(new MaterialCostSummaryDataTable(ds.Tables["MaterialCostSummary"]));
                }
                if ((ds.Tables["TotalTopsoilStripping"] != null)) {
                    base.Tables.Add(new TotalTopsoilStrippingDataTable(ds.Tables["TotalTopsoilStripping"]));
                }
                if ((ds.Tables["TotalTopsoilReplacement"] != null)) {
                    base.Tables.Add(new TotalTopsoilReplacementDataTable(ds.Tables["TotalTopsoilReplacement"]));
                }
                if ((ds.Tables["Overexcavate"] != null)) {
                    base.Tables.Add(new OverexcavateDataTable(ds.Tables["Overexcavate"]));
                }
                if ((ds.Tables["BorrowCostPerAOI"] != null)) {
                    base.Tables.Add(new BorrowCostPerAOIDataTable(ds.Tables["BorrowCostPerAOI"]));
                }
                if ((ds.Tables["WarningTable"] != null)) {
                    base.Tables.Add(new WarningTableDataTable(ds.Tables["WarningTable"]));
                }
                if ((ds.Tables["MaterialCostSummary2"] != null)) {
                    base.Tables.Add(new MaterialCostSummary2DataTable(ds.Tables["MaterialCostSummary2"]));
                }
                if ((ds.Tables["TopsoilVolumeStripping"] != null)) {
                    base.Tables.Add(new TopsoilVolumeStrippingDataTable(ds.Tables["TopsoilVolumeStripping"]));
                }
                if ((ds.Tables["TopsoilVolumeReplacement"] != null)) {
                    base.Tables.Add(new TopsoilVolumeReplacementDataTable(ds.Tables["TopsoilVolumeReplacement"]));
                }
                if ((ds.Tables["TopsoilVolumeExcess"] != null)) {
                    base.Tables.Add(new TopsoilVolumeExcessDataTable(ds.Tables["TopsoilVolumeExcess"]));
                }
                if ((ds.Tables["TopsoilVolumeSummary"] != null)) {
                    base.Tables.Add(new TopsoilVolumeSummaryDataTable(ds.Tables["TopsoilVolumeSummary"]));
                }
                if ((ds.Tables["MaterialCategoryTypeSummary"] != null)) {
                    base.Tables.Add(new MaterialCategoryTypeSummaryDataTable(ds.Tables["MaterialCategoryTypeSummary"]));
                }
                if ((ds.Tables["IndividualRegionMassEarthworks"] != null)) {
                    base.Tables.Add(new IndividualRegionMassEarthworksDataTable(ds.Tables["IndividualRegionMassEarthworks"]));
                }
                if ((ds.Tables["TopsoilNotes"] != null)) {
                    base.Tables.Add(new TopsoilNotesDataTable(ds.Tables["TopsoilNotes"]));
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
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
    }
}
