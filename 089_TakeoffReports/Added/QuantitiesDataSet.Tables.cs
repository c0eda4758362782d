// The typed quantities data set: the tables, rows and events its designer files do not hold (as the
// files that fill and read them use them; each table's columns are the ones the code names).
namespace Takeoff.Reports {
    using System;
    using System.Data;

    public partial class QuantitiesDataSet : DataSet, IQuantitiesDataSet {
        /// <summary>The topsoil replacement tables as the topsoil quantities name them to read their column names.</summary>
        public static readonly TopsoilReplacementDataTable TopsoilReplacementTableRow = new TopsoilReplacementDataTable();
        public static readonly TotalTopsoilReplacementDataTable TotalTopsoilReplacementTableRow = new TotalTopsoilReplacementDataTable();

        private AOIsDataTable tableAOIs;
        private BidPriceSummaryDataTable tableBidPriceSummary;
        private BorrowCostPerAOIDataTable tableBorrowCostPerAOI;
        private DesignAreaQuantitiesDataTable tableDesignAreaQuantities;
        private DesignCountQuantitiesDataTable tableDesignCountQuantities;
        private DesignLengthQuantitiesDataTable tableDesignLengthQuantities;
        private DesignLengthWithCrossSectionalAreaQuantitiesDataTable tableDesignLengthWithCrossSectionalAreaQuantities;
        private EarthenMaterialsDataTable tableEarthenMaterials;
        private EarthworkStatisticsDataTable tableEarthworkStatistics;
        private ExistingAreaQuantitiesDataTable tableExistingAreaQuantities;
        private IndividualRegionMassEarthworksDataTable tableIndividualRegionMassEarthworks;
        private MaterialCategoryTypeSummaryDataTable tableMaterialCategoryTypeSummary;
        private MaterialCostSummaryDataTable tableMaterialCostSummary;
        private MaterialCostSummary2DataTable tableMaterialCostSummary2;
        private OverexcavateDataTable tableOverexcavate;
        private StatisticsDataTable tableStatistics;
        private SurfacesDataTable tableSurfaces;
        private TopsoilMaterialsDataTable tableTopsoilMaterials;
        private TopsoilNotesDataTable tableTopsoilNotes;
        private TopsoilReplacementDataTable tableTopsoilReplacement;
        private TopsoilStatisticsDataTable tableTopsoilStatistics;
        private TopsoilStrippingDataTable tableTopsoilStripping;
        private TopsoilVolumeExcessDataTable tableTopsoilVolumeExcess;
        private TopsoilVolumeReplacementDataTable tableTopsoilVolumeReplacement;
        private TopsoilVolumesPerAOIDataTable tableTopsoilVolumesPerAOI;
        private TopsoilVolumeStrippingDataTable tableTopsoilVolumeStripping;
        private TopsoilVolumeSummaryDataTable tableTopsoilVolumeSummary;
        private TotalDesignAreaQuantitiesDataTable tableTotalDesignAreaQuantities;
        private TotalDesignCountQuantitiesDataTable tableTotalDesignCountQuantities;
        private TotalDesignLengthQuantitiesDataTable tableTotalDesignLengthQuantities;
        private TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable tableTotalDesignLengthWithCrossSectionalAreaQuantities;
        private TotalExistingAreaQuantitiesDataTable tableTotalExistingAreaQuantities;
        private TotalTopsoilReplacementDataTable tableTotalTopsoilReplacement;
        private TotalTopsoilStrippingDataTable tableTotalTopsoilStripping;
        private VolumesDataTable tableVolumes;
        private VolumesPerAOIDataTable tableVolumesPerAOI;
        private VolumesPerMaterialDataTable tableVolumesPerMaterial;
        private WarningTableDataTable tableWarningTable;
        public AOIsDataTable AOIs => this.tableAOIs;
        public BidPriceSummaryDataTable BidPriceSummary => this.tableBidPriceSummary;
        public BorrowCostPerAOIDataTable BorrowCostPerAOI => this.tableBorrowCostPerAOI;
        public DesignAreaQuantitiesDataTable DesignAreaQuantities => this.tableDesignAreaQuantities;
        public DesignCountQuantitiesDataTable DesignCountQuantities => this.tableDesignCountQuantities;
        public DesignLengthQuantitiesDataTable DesignLengthQuantities => this.tableDesignLengthQuantities;
        public DesignLengthWithCrossSectionalAreaQuantitiesDataTable DesignLengthWithCrossSectionalAreaQuantities => this.tableDesignLengthWithCrossSectionalAreaQuantities;
        public EarthenMaterialsDataTable EarthenMaterials => this.tableEarthenMaterials;
        public EarthworkStatisticsDataTable EarthworkStatistics => this.tableEarthworkStatistics;
        public ExistingAreaQuantitiesDataTable ExistingAreaQuantities => this.tableExistingAreaQuantities;
        public IndividualRegionMassEarthworksDataTable IndividualRegionMassEarthworks => this.tableIndividualRegionMassEarthworks;
        public MaterialCategoryTypeSummaryDataTable MaterialCategoryTypeSummary => this.tableMaterialCategoryTypeSummary;
        public MaterialCostSummaryDataTable MaterialCostSummary => this.tableMaterialCostSummary;
        public MaterialCostSummary2DataTable MaterialCostSummary2 => this.tableMaterialCostSummary2;
        public OverexcavateDataTable Overexcavate => this.tableOverexcavate;
        public StatisticsDataTable Statistics => this.tableStatistics;
        public SurfacesDataTable Surfaces => this.tableSurfaces;
        public TopsoilMaterialsDataTable TopsoilMaterials => this.tableTopsoilMaterials;
        public TopsoilNotesDataTable TopsoilNotes => this.tableTopsoilNotes;
        public TopsoilReplacementDataTable TopsoilReplacement => this.tableTopsoilReplacement;
        public TopsoilStatisticsDataTable TopsoilStatistics => this.tableTopsoilStatistics;
        public TopsoilStrippingDataTable TopsoilStripping => this.tableTopsoilStripping;
        public TopsoilVolumeExcessDataTable TopsoilVolumeExcess => this.tableTopsoilVolumeExcess;
        public TopsoilVolumeReplacementDataTable TopsoilVolumeReplacement => this.tableTopsoilVolumeReplacement;
        public TopsoilVolumesPerAOIDataTable TopsoilVolumesPerAOI => this.tableTopsoilVolumesPerAOI;
        public TopsoilVolumeStrippingDataTable TopsoilVolumeStripping => this.tableTopsoilVolumeStripping;
        public TopsoilVolumeSummaryDataTable TopsoilVolumeSummary => this.tableTopsoilVolumeSummary;
        public TotalDesignAreaQuantitiesDataTable TotalDesignAreaQuantities => this.tableTotalDesignAreaQuantities;
        public TotalDesignCountQuantitiesDataTable TotalDesignCountQuantities => this.tableTotalDesignCountQuantities;
        public TotalDesignLengthQuantitiesDataTable TotalDesignLengthQuantities => this.tableTotalDesignLengthQuantities;
        public TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable TotalDesignLengthWithCrossSectionalAreaQuantities => this.tableTotalDesignLengthWithCrossSectionalAreaQuantities;
        public TotalExistingAreaQuantitiesDataTable TotalExistingAreaQuantities => this.tableTotalExistingAreaQuantities;
        public TotalTopsoilReplacementDataTable TotalTopsoilReplacement => this.tableTotalTopsoilReplacement;
        public TotalTopsoilStrippingDataTable TotalTopsoilStripping => this.tableTotalTopsoilStripping;
        public VolumesDataTable Volumes => this.tableVolumes;
        public VolumesPerAOIDataTable VolumesPerAOI => this.tableVolumesPerAOI;
        public VolumesPerMaterialDataTable VolumesPerMaterial => this.tableVolumesPerMaterial;
        public WarningTableDataTable WarningTable => this.tableWarningTable;
        public QuantitiesDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        private void InitClass() {
            this.DataSetName = "QuantitiesDataSet";
            this.EnforceConstraints = true;
            this.tableAOIs = new AOIsDataTable();
            base.Tables.Add(this.tableAOIs);
            this.tableBidPriceSummary = new BidPriceSummaryDataTable();
            base.Tables.Add(this.tableBidPriceSummary);
            this.tableBorrowCostPerAOI = new BorrowCostPerAOIDataTable();
            base.Tables.Add(this.tableBorrowCostPerAOI);
            this.tableDesignAreaQuantities = new DesignAreaQuantitiesDataTable();
            base.Tables.Add(this.tableDesignAreaQuantities);
            this.tableDesignCountQuantities = new DesignCountQuantitiesDataTable();
            base.Tables.Add(this.tableDesignCountQuantities);
            this.tableDesignLengthQuantities = new DesignLengthQuantitiesDataTable();
            base.Tables.Add(this.tableDesignLengthQuantities);
            this.tableDesignLengthWithCrossSectionalAreaQuantities = new DesignLengthWithCrossSectionalAreaQuantitiesDataTable();
            base.Tables.Add(this.tableDesignLengthWithCrossSectionalAreaQuantities);
            this.tableEarthenMaterials = new EarthenMaterialsDataTable();
            base.Tables.Add(this.tableEarthenMaterials);
            this.tableEarthworkStatistics = new EarthworkStatisticsDataTable();
            base.Tables.Add(this.tableEarthworkStatistics);
            this.tableExistingAreaQuantities = new ExistingAreaQuantitiesDataTable();
            base.Tables.Add(this.tableExistingAreaQuantities);
            this.tableIndividualRegionMassEarthworks = new IndividualRegionMassEarthworksDataTable();
            base.Tables.Add(this.tableIndividualRegionMassEarthworks);
            this.tableMaterialCategoryTypeSummary = new MaterialCategoryTypeSummaryDataTable();
            base.Tables.Add(this.tableMaterialCategoryTypeSummary);
            this.tableMaterialCostSummary = new MaterialCostSummaryDataTable();
            base.Tables.Add(this.tableMaterialCostSummary);
            this.tableMaterialCostSummary2 = new MaterialCostSummary2DataTable();
            base.Tables.Add(this.tableMaterialCostSummary2);
            this.tableOverexcavate = new OverexcavateDataTable();
            base.Tables.Add(this.tableOverexcavate);
            this.tableStatistics = new StatisticsDataTable();
            base.Tables.Add(this.tableStatistics);
            this.tableSurfaces = new SurfacesDataTable();
            base.Tables.Add(this.tableSurfaces);
            this.tableTopsoilMaterials = new TopsoilMaterialsDataTable();
            base.Tables.Add(this.tableTopsoilMaterials);
            this.tableTopsoilNotes = new TopsoilNotesDataTable();
            base.Tables.Add(this.tableTopsoilNotes);
            this.tableTopsoilReplacement = new TopsoilReplacementDataTable();
            base.Tables.Add(this.tableTopsoilReplacement);
            this.tableTopsoilStatistics = new TopsoilStatisticsDataTable();
            base.Tables.Add(this.tableTopsoilStatistics);
            this.tableTopsoilStripping = new TopsoilStrippingDataTable();
            base.Tables.Add(this.tableTopsoilStripping);
            this.tableTopsoilVolumeExcess = new TopsoilVolumeExcessDataTable();
            base.Tables.Add(this.tableTopsoilVolumeExcess);
            this.tableTopsoilVolumeReplacement = new TopsoilVolumeReplacementDataTable();
            base.Tables.Add(this.tableTopsoilVolumeReplacement);
            this.tableTopsoilVolumesPerAOI = new TopsoilVolumesPerAOIDataTable();
            base.Tables.Add(this.tableTopsoilVolumesPerAOI);
            this.tableTopsoilVolumeStripping = new TopsoilVolumeStrippingDataTable();
            base.Tables.Add(this.tableTopsoilVolumeStripping);
            this.tableTopsoilVolumeSummary = new TopsoilVolumeSummaryDataTable();
            base.Tables.Add(this.tableTopsoilVolumeSummary);
            this.tableTotalDesignAreaQuantities = new TotalDesignAreaQuantitiesDataTable();
            base.Tables.Add(this.tableTotalDesignAreaQuantities);
            this.tableTotalDesignCountQuantities = new TotalDesignCountQuantitiesDataTable();
            base.Tables.Add(this.tableTotalDesignCountQuantities);
            this.tableTotalDesignLengthQuantities = new TotalDesignLengthQuantitiesDataTable();
            base.Tables.Add(this.tableTotalDesignLengthQuantities);
            this.tableTotalDesignLengthWithCrossSectionalAreaQuantities = new TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable();
            base.Tables.Add(this.tableTotalDesignLengthWithCrossSectionalAreaQuantities);
            this.tableTotalExistingAreaQuantities = new TotalExistingAreaQuantitiesDataTable();
            base.Tables.Add(this.tableTotalExistingAreaQuantities);
            this.tableTotalTopsoilReplacement = new TotalTopsoilReplacementDataTable();
            base.Tables.Add(this.tableTotalTopsoilReplacement);
            this.tableTotalTopsoilStripping = new TotalTopsoilStrippingDataTable();
            base.Tables.Add(this.tableTotalTopsoilStripping);
            this.tableVolumes = new VolumesDataTable();
            base.Tables.Add(this.tableVolumes);
            this.tableVolumesPerAOI = new VolumesPerAOIDataTable();
            base.Tables.Add(this.tableVolumesPerAOI);
            this.tableVolumesPerMaterial = new VolumesPerMaterialDataTable();
            base.Tables.Add(this.tableVolumesPerMaterial);
            this.tableWarningTable = new WarningTableDataTable();
            base.Tables.Add(this.tableWarningTable);
        }
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            if (e.Action == System.ComponentModel.CollectionChangeAction.Remove) {
                this.InitVars();
            }
        }
        public override DataSet Clone() {
            QuantitiesDataSet cln = (QuantitiesDataSet)base.Clone();
            cln.InitVars();
            return cln;
        }
        public partial class AOIsDataTable : TypedTableBase<AOIsRow> {
            private DataColumn columnName;
            private DataColumn columnLength;
            private DataColumn columnArea;
            private DataColumn columnBoundaryCount;
            private DataColumn columnAOIName;
            public event AOIsRowChangeEventHandler AOIsRowChanging;
            public event AOIsRowChangeEventHandler AOIsRowChanged;
            public event AOIsRowChangeEventHandler AOIsRowDeleting;
            public event AOIsRowChangeEventHandler AOIsRowDeleted;
            public AOIsDataTable() {
                this.TableName = "AOIs";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal AOIsDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn NameColumn => this.columnName;
            public DataColumn LengthColumn => this.columnLength;
            public DataColumn AreaColumn => this.columnArea;
            public DataColumn BoundaryCountColumn => this.columnBoundaryCount;
            public DataColumn AOINameColumn => this.columnAOIName;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public AOIsRow this[int index] => (AOIsRow)this.Rows[index];
            public void AddAOIsRow(AOIsRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                AOIsDataTable cln = (AOIsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new AOIsDataTable();
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnLength = base.Columns["Length"];
                this.columnArea = base.Columns["Area"];
                this.columnBoundaryCount = base.Columns["BoundaryCount"];
                this.columnAOIName = base.Columns["AOIName"];
            }
            private void InitClass() {
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnLength = new DataColumn("Length", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLength);
                this.columnArea = new DataColumn("Area", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnBoundaryCount = new DataColumn("BoundaryCount", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBoundaryCount);
                this.columnAOIName = new DataColumn("AOIName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOIName);
            }
            public AOIsRow NewAOIsRow() => (AOIsRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AOIsRow(builder);
            protected override Type GetRowType() => typeof(AOIsRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.AOIsRowChanged?.Invoke(this, new AOIsRowChangeEvent((AOIsRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.AOIsRowChanging?.Invoke(this, new AOIsRowChangeEvent((AOIsRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.AOIsRowDeleted?.Invoke(this, new AOIsRowChangeEvent((AOIsRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.AOIsRowDeleting?.Invoke(this, new AOIsRowChangeEvent((AOIsRow)e.Row, e.Action));
            }
        }
        public partial class AOIsRow : DataRow {
            private AOIsDataTable tableAOIs;
            internal AOIsRow(DataRowBuilder rb) : base(rb) {
                this.tableAOIs = (AOIsDataTable)this.Table;
            }
            public string Name {
                get {
                    try {
                        return (string)this[this.tableAOIs.NameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Name' in table 'AOIs' is DBNull.", e);
                    }
                }
                set { this[this.tableAOIs.NameColumn] = value; }
            }
            public double Length {
                get {
                    try {
                        return (double)this[this.tableAOIs.LengthColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Length' in table 'AOIs' is DBNull.", e);
                    }
                }
                set { this[this.tableAOIs.LengthColumn] = value; }
            }
            public bool IsLengthNull() => this.IsNull(this.tableAOIs.LengthColumn);
            public double Area {
                get {
                    try {
                        return (double)this[this.tableAOIs.AreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Area' in table 'AOIs' is DBNull.", e);
                    }
                }
                set { this[this.tableAOIs.AreaColumn] = value; }
            }
            public int BoundaryCount {
                get {
                    try {
                        return (int)this[this.tableAOIs.BoundaryCountColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BoundaryCount' in table 'AOIs' is DBNull.", e);
                    }
                }
                set { this[this.tableAOIs.BoundaryCountColumn] = value; }
            }
            public string AOIName {
                get {
                    try {
                        return (string)this[this.tableAOIs.AOINameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOIName' in table 'AOIs' is DBNull.", e);
                    }
                }
                set { this[this.tableAOIs.AOINameColumn] = value; }
            }
        }
        public class AOIsRowChangeEvent : EventArgs {
            public AOIsRowChangeEvent(AOIsRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public AOIsRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void AOIsRowChangeEventHandler(object sender, AOIsRowChangeEvent e);
        public partial class BidPriceSummaryDataTable : TypedTableBase<BidPriceSummaryRow> {
            private DataColumn columnType;
            private DataColumn columnUserCategory;
            private DataColumn columnImprovement;
            private DataColumn columnValue;
            private DataColumn columnUnitPrice;
            private DataColumn columnPrice;
            private DataColumn columnLayerCategory;
            public event BidPriceSummaryRowChangeEventHandler BidPriceSummaryRowChanging;
            public event BidPriceSummaryRowChangeEventHandler BidPriceSummaryRowChanged;
            public event BidPriceSummaryRowChangeEventHandler BidPriceSummaryRowDeleting;
            public event BidPriceSummaryRowChangeEventHandler BidPriceSummaryRowDeleted;
            public BidPriceSummaryDataTable() {
                this.TableName = "BidPriceSummary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal BidPriceSummaryDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn TypeColumn => this.columnType;
            public DataColumn UserCategoryColumn => this.columnUserCategory;
            public DataColumn ImprovementColumn => this.columnImprovement;
            public DataColumn ValueColumn => this.columnValue;
            public DataColumn UnitPriceColumn => this.columnUnitPrice;
            public DataColumn PriceColumn => this.columnPrice;
            public DataColumn LayerCategoryColumn => this.columnLayerCategory;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public BidPriceSummaryRow this[int index] => (BidPriceSummaryRow)this.Rows[index];
            public void AddBidPriceSummaryRow(BidPriceSummaryRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                BidPriceSummaryDataTable cln = (BidPriceSummaryDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new BidPriceSummaryDataTable();
            internal void InitVars() {
                this.columnType = base.Columns["Type"];
                this.columnUserCategory = base.Columns["UserCategory"];
                this.columnImprovement = base.Columns["Improvement"];
                this.columnValue = base.Columns["Value"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
                this.columnPrice = base.Columns["Price"];
                this.columnLayerCategory = base.Columns["LayerCategory"];
            }
            private void InitClass() {
                this.columnType = new DataColumn("Type", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnUserCategory = new DataColumn("UserCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserCategory);
                this.columnImprovement = new DataColumn("Improvement", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnImprovement);
                this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnUnitPrice = new DataColumn("UnitPrice", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUnitPrice);
                this.columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnLayerCategory = new DataColumn("LayerCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLayerCategory);
            }
            public BidPriceSummaryRow NewBidPriceSummaryRow() => (BidPriceSummaryRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new BidPriceSummaryRow(builder);
            protected override Type GetRowType() => typeof(BidPriceSummaryRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.BidPriceSummaryRowChanged?.Invoke(this, new BidPriceSummaryRowChangeEvent((BidPriceSummaryRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.BidPriceSummaryRowChanging?.Invoke(this, new BidPriceSummaryRowChangeEvent((BidPriceSummaryRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.BidPriceSummaryRowDeleted?.Invoke(this, new BidPriceSummaryRowChangeEvent((BidPriceSummaryRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.BidPriceSummaryRowDeleting?.Invoke(this, new BidPriceSummaryRowChangeEvent((BidPriceSummaryRow)e.Row, e.Action));
            }
        }
        public partial class BidPriceSummaryRow : DataRow {
            private BidPriceSummaryDataTable tableBidPriceSummary;
            internal BidPriceSummaryRow(DataRowBuilder rb) : base(rb) {
                this.tableBidPriceSummary = (BidPriceSummaryDataTable)this.Table;
            }
            public int Type {
                get {
                    try {
                        return (int)this[this.tableBidPriceSummary.TypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Type' in table 'BidPriceSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableBidPriceSummary.TypeColumn] = value; }
            }
            public string UserCategory {
                get {
                    try {
                        return (string)this[this.tableBidPriceSummary.UserCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UserCategory' in table 'BidPriceSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableBidPriceSummary.UserCategoryColumn] = value; }
            }
            public string Improvement {
                get {
                    try {
                        return (string)this[this.tableBidPriceSummary.ImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Improvement' in table 'BidPriceSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableBidPriceSummary.ImprovementColumn] = value; }
            }
            public string Value {
                get {
                    try {
                        return (string)this[this.tableBidPriceSummary.ValueColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Value' in table 'BidPriceSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableBidPriceSummary.ValueColumn] = value; }
            }
            public string UnitPrice {
                get {
                    try {
                        return (string)this[this.tableBidPriceSummary.UnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'BidPriceSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableBidPriceSummary.UnitPriceColumn] = value; }
            }
            public double Price {
                get {
                    try {
                        return (double)this[this.tableBidPriceSummary.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'BidPriceSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableBidPriceSummary.PriceColumn] = value; }
            }
            public string LayerCategory {
                get {
                    try {
                        return (string)this[this.tableBidPriceSummary.LayerCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LayerCategory' in table 'BidPriceSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableBidPriceSummary.LayerCategoryColumn] = value; }
            }
        }
        public class BidPriceSummaryRowChangeEvent : EventArgs {
            public BidPriceSummaryRowChangeEvent(BidPriceSummaryRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public BidPriceSummaryRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void BidPriceSummaryRowChangeEventHandler(object sender, BidPriceSummaryRowChangeEvent e);
        public partial class BorrowCostPerAOIDataTable : TypedTableBase<BorrowCostPerAOIRow> {
            private DataColumn columnBorrowUnitPrice;
            private DataColumn columnLooseWaste;
            private DataColumn columnPrice;
            private DataColumn columnAOI;
            public event BorrowCostPerAOIRowChangeEventHandler BorrowCostPerAOIRowChanging;
            public event BorrowCostPerAOIRowChangeEventHandler BorrowCostPerAOIRowChanged;
            public event BorrowCostPerAOIRowChangeEventHandler BorrowCostPerAOIRowDeleting;
            public event BorrowCostPerAOIRowChangeEventHandler BorrowCostPerAOIRowDeleted;
            public BorrowCostPerAOIDataTable() {
                this.TableName = "BorrowCostPerAOI";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal BorrowCostPerAOIDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn BorrowUnitPriceColumn => this.columnBorrowUnitPrice;
            public DataColumn LooseWasteColumn => this.columnLooseWaste;
            public DataColumn PriceColumn => this.columnPrice;
            public DataColumn AOIColumn => this.columnAOI;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public BorrowCostPerAOIRow this[int index] => (BorrowCostPerAOIRow)this.Rows[index];
            public void AddBorrowCostPerAOIRow(BorrowCostPerAOIRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                BorrowCostPerAOIDataTable cln = (BorrowCostPerAOIDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new BorrowCostPerAOIDataTable();
            internal void InitVars() {
                this.columnBorrowUnitPrice = base.Columns["BorrowUnitPrice"];
                this.columnLooseWaste = base.Columns["LooseWaste"];
                this.columnPrice = base.Columns["Price"];
                this.columnAOI = base.Columns["AOI"];
            }
            private void InitClass() {
                this.columnBorrowUnitPrice = new DataColumn("BorrowUnitPrice", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBorrowUnitPrice);
                this.columnLooseWaste = new DataColumn("LooseWaste", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLooseWaste);
                this.columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnAOI = new DataColumn("AOI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOI);
            }
            public BorrowCostPerAOIRow NewBorrowCostPerAOIRow() => (BorrowCostPerAOIRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new BorrowCostPerAOIRow(builder);
            protected override Type GetRowType() => typeof(BorrowCostPerAOIRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.BorrowCostPerAOIRowChanged?.Invoke(this, new BorrowCostPerAOIRowChangeEvent((BorrowCostPerAOIRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.BorrowCostPerAOIRowChanging?.Invoke(this, new BorrowCostPerAOIRowChangeEvent((BorrowCostPerAOIRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.BorrowCostPerAOIRowDeleted?.Invoke(this, new BorrowCostPerAOIRowChangeEvent((BorrowCostPerAOIRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.BorrowCostPerAOIRowDeleting?.Invoke(this, new BorrowCostPerAOIRowChangeEvent((BorrowCostPerAOIRow)e.Row, e.Action));
            }
        }
        public partial class BorrowCostPerAOIRow : DataRow {
            private BorrowCostPerAOIDataTable tableBorrowCostPerAOI;
            internal BorrowCostPerAOIRow(DataRowBuilder rb) : base(rb) {
                this.tableBorrowCostPerAOI = (BorrowCostPerAOIDataTable)this.Table;
            }
            public string BorrowUnitPrice {
                get {
                    try {
                        return (string)this[this.tableBorrowCostPerAOI.BorrowUnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BorrowUnitPrice' in table 'BorrowCostPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableBorrowCostPerAOI.BorrowUnitPriceColumn] = value; }
            }
            public double LooseWaste {
                get {
                    try {
                        return (double)this[this.tableBorrowCostPerAOI.LooseWasteColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LooseWaste' in table 'BorrowCostPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableBorrowCostPerAOI.LooseWasteColumn] = value; }
            }
            public double Price {
                get {
                    try {
                        return (double)this[this.tableBorrowCostPerAOI.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'BorrowCostPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableBorrowCostPerAOI.PriceColumn] = value; }
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableBorrowCostPerAOI.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'BorrowCostPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableBorrowCostPerAOI.AOIColumn] = value; }
            }
        }
        public class BorrowCostPerAOIRowChangeEvent : EventArgs {
            public BorrowCostPerAOIRowChangeEvent(BorrowCostPerAOIRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public BorrowCostPerAOIRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void BorrowCostPerAOIRowChangeEventHandler(object sender, BorrowCostPerAOIRowChangeEvent e);
        public partial class DesignAreaQuantitiesDataTable : TypedTableBase<DesignAreaQuantitiesRow> {
            private DataColumn columnUserCategory;
            private DataColumn columnAOI;
            private DataColumn columnImprovement;
            private DataColumn columnMaterial;
            private DataColumn columnMaterialSerialNumber;
            private DataColumn columnIsMaterial;
            private DataColumn columnLayerIndex;
            private DataColumn columnArea;
            private DataColumn columnSurfaceArea;
            private DataColumn columnPlanimetricArea;
            private DataColumn columnDisplayArea;
            private DataColumn columnAreaType;
            private DataColumn columnDisplayThickness;
            private DataColumn columnVolume;
            private DataColumn columnDisplayVolume;
            private DataColumn columnVolumeType;
            private DataColumn columnUnitPrice;
            private DataColumn columnPrice;
            private DataColumn columnSupCFactor;
            private DataColumn columnMaterialType;
            private DataColumn columnSupplementalAmount;
            private DataColumn columnSupplementalUnit;
            private DataColumn columnLayerCategory;
            private DataColumn columnSurfaceAreaFlag;
            private DataColumn columnName;
            public event DesignAreaQuantitiesRowChangeEventHandler DesignAreaQuantitiesRowChanging;
            public event DesignAreaQuantitiesRowChangeEventHandler DesignAreaQuantitiesRowChanged;
            private DesignAreaQuantitiesRowChangeEventHandler pi;
            private DesignAreaQuantitiesRowChangeEventHandler pj;
            public DesignAreaQuantitiesDataTable() {
                this.TableName = "DesignAreaQuantities";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal DesignAreaQuantitiesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn UserCategoryColumn => this.columnUserCategory;
            public DataColumn AOIColumn => this.columnAOI;
            public DataColumn ImprovementColumn => this.columnImprovement;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn MaterialSerialNumberColumn => this.columnMaterialSerialNumber;
            public DataColumn IsMaterialColumn => this.columnIsMaterial;
            public DataColumn LayerIndexColumn => this.columnLayerIndex;
            public DataColumn AreaColumn => this.columnArea;
            public DataColumn SurfaceAreaColumn => this.columnSurfaceArea;
            public DataColumn PlanimetricAreaColumn => this.columnPlanimetricArea;
            public DataColumn DisplayAreaColumn => this.columnDisplayArea;
            public DataColumn AreaTypeColumn => this.columnAreaType;
            public DataColumn DisplayThicknessColumn => this.columnDisplayThickness;
            public DataColumn VolumeColumn => this.columnVolume;
            public DataColumn DisplayVolumeColumn => this.columnDisplayVolume;
            public DataColumn VolumeTypeColumn => this.columnVolumeType;
            public DataColumn UnitPriceColumn => this.columnUnitPrice;
            public DataColumn PriceColumn => this.columnPrice;
            public DataColumn SupCFactorColumn => this.columnSupCFactor;
            public DataColumn MaterialTypeColumn => this.columnMaterialType;
            public DataColumn SupplementalAmountColumn => this.columnSupplementalAmount;
            public DataColumn SupplementalUnitColumn => this.columnSupplementalUnit;
            public DataColumn LayerCategoryColumn => this.columnLayerCategory;
            public DataColumn SurfaceAreaFlagColumn => this.columnSurfaceAreaFlag;
            public DataColumn NameColumn => this.columnName;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public DesignAreaQuantitiesRow this[int index] => (DesignAreaQuantitiesRow)this.Rows[index];
            protected override Type GetRowType() => typeof(DesignAreaQuantitiesRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.DesignAreaQuantitiesRowChanged?.Invoke(this, new DesignAreaQuantitiesRowChangeEvent((DesignAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.DesignAreaQuantitiesRowChanging?.Invoke(this, new DesignAreaQuantitiesRowChangeEvent((DesignAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.pj?.Invoke(this, new DesignAreaQuantitiesRowChangeEvent((DesignAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.pi?.Invoke(this, new DesignAreaQuantitiesRowChangeEvent((DesignAreaQuantitiesRow)e.Row, e.Action));
            }
        }
        public partial class DesignAreaQuantitiesRow : DataRow {
            private DesignAreaQuantitiesDataTable tableDesignAreaQuantities;
            internal DesignAreaQuantitiesRow(DataRowBuilder rb) : base(rb) {
                this.tableDesignAreaQuantities = (DesignAreaQuantitiesDataTable)this.Table;
            }
            public string UserCategory {
                get {
                    try {
                        return (string)this[this.tableDesignAreaQuantities.UserCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UserCategory' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.UserCategoryColumn] = value; }
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableDesignAreaQuantities.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.AOIColumn] = value; }
            }
            public string Improvement {
                get {
                    try {
                        return (string)this[this.tableDesignAreaQuantities.ImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Improvement' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.ImprovementColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableDesignAreaQuantities.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableDesignAreaQuantities.MaterialColumn);
            public uint MaterialSerialNumber {
                get {
                    try {
                        return (uint)this[this.tableDesignAreaQuantities.MaterialSerialNumberColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'MaterialSerialNumber' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.MaterialSerialNumberColumn] = value; }
            }
            public bool IsMaterial {
                get {
                    try {
                        return (bool)this[this.tableDesignAreaQuantities.IsMaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'IsMaterial' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.IsMaterialColumn] = value; }
            }
            public int LayerIndex {
                get {
                    try {
                        return (int)this[this.tableDesignAreaQuantities.LayerIndexColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LayerIndex' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.LayerIndexColumn] = value; }
            }
            public double Area {
                get {
                    try {
                        return (double)this[this.tableDesignAreaQuantities.AreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Area' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.AreaColumn] = value; }
            }
            public double SurfaceArea {
                get {
                    try {
                        return (double)this[this.tableDesignAreaQuantities.SurfaceAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SurfaceArea' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.SurfaceAreaColumn] = value; }
            }
            public bool IsSurfaceAreaNull() => this.IsNull(this.tableDesignAreaQuantities.SurfaceAreaColumn);
            public double PlanimetricArea {
                get {
                    try {
                        return (double)this[this.tableDesignAreaQuantities.PlanimetricAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'PlanimetricArea' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.PlanimetricAreaColumn] = value; }
            }
            public bool IsPlanimetricAreaNull() => this.IsNull(this.tableDesignAreaQuantities.PlanimetricAreaColumn);
            public string DisplayArea {
                get {
                    try {
                        return (string)this[this.tableDesignAreaQuantities.DisplayAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayArea' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.DisplayAreaColumn] = value; }
            }
            public int AreaType {
                get {
                    try {
                        return (int)this[this.tableDesignAreaQuantities.AreaTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AreaType' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.AreaTypeColumn] = value; }
            }
            public string DisplayThickness {
                get {
                    try {
                        return (string)this[this.tableDesignAreaQuantities.DisplayThicknessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayThickness' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.DisplayThicknessColumn] = value; }
            }
            public double Volume {
                get {
                    try {
                        return (double)this[this.tableDesignAreaQuantities.VolumeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Volume' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.VolumeColumn] = value; }
            }
            public string DisplayVolume {
                get {
                    try {
                        return (string)this[this.tableDesignAreaQuantities.DisplayVolumeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayVolume' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.DisplayVolumeColumn] = value; }
            }
            public int VolumeType {
                get {
                    try {
                        return (int)this[this.tableDesignAreaQuantities.VolumeTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'VolumeType' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.VolumeTypeColumn] = value; }
            }
            public string UnitPrice {
                get {
                    try {
                        return (string)this[this.tableDesignAreaQuantities.UnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.UnitPriceColumn] = value; }
            }
            public double Price {
                get {
                    try {
                        return (double)this[this.tableDesignAreaQuantities.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.PriceColumn] = value; }
            }
            public string SupCFactor {
                get {
                    try {
                        return (string)this[this.tableDesignAreaQuantities.SupCFactorColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupCFactor' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.SupCFactorColumn] = value; }
            }
            public int MaterialType {
                get {
                    try {
                        return (int)this[this.tableDesignAreaQuantities.MaterialTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'MaterialType' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.MaterialTypeColumn] = value; }
            }
            public double SupplementalAmount {
                get {
                    try {
                        return (double)this[this.tableDesignAreaQuantities.SupplementalAmountColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupplementalAmount' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.SupplementalAmountColumn] = value; }
            }
            public string SupplementalUnit {
                get {
                    try {
                        return (string)this[this.tableDesignAreaQuantities.SupplementalUnitColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupplementalUnit' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.SupplementalUnitColumn] = value; }
            }
            public string LayerCategory {
                get {
                    try {
                        return (string)this[this.tableDesignAreaQuantities.LayerCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LayerCategory' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.LayerCategoryColumn] = value; }
            }
            public bool SurfaceAreaFlag {
                get {
                    try {
                        return (bool)this[this.tableDesignAreaQuantities.SurfaceAreaFlagColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SurfaceAreaFlag' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.SurfaceAreaFlagColumn] = value; }
            }
            public string Name {
                get {
                    try {
                        return (string)this[this.tableDesignAreaQuantities.NameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Name' in table 'DesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignAreaQuantities.NameColumn] = value; }
            }
        }
        public class DesignAreaQuantitiesRowChangeEvent : EventArgs {
            public DesignAreaQuantitiesRowChangeEvent(DesignAreaQuantitiesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public DesignAreaQuantitiesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void DesignAreaQuantitiesRowChangeEventHandler(object sender, DesignAreaQuantitiesRowChangeEvent e);
        public partial class DesignCountQuantitiesDataTable : TypedTableBase<DesignCountQuantitiesRow> {
            private DataColumn columnUserCategory;
            private DataColumn columnAOI;
            private DataColumn columnImprovement;
            private DataColumn columnLayerCategory;
            private DataColumn columnUnitPrice;
            private DataColumn columnPrice;
            private DataColumn columnValue;
            private DataColumn columnCount;
            public event DesignCountQuantitiesRowChangeEventHandler DesignCountQuantitiesRowChanging;
            public event DesignCountQuantitiesRowChangeEventHandler DesignCountQuantitiesRowChanged;
            public event DesignCountQuantitiesRowChangeEventHandler DesignCountQuantitiesRowDeleting;
            public event DesignCountQuantitiesRowChangeEventHandler DesignCountQuantitiesRowDeleted;
            public DesignCountQuantitiesDataTable() {
                this.TableName = "DesignCountQuantities";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal DesignCountQuantitiesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn UserCategoryColumn => this.columnUserCategory;
            public DataColumn AOIColumn => this.columnAOI;
            public DataColumn ImprovementColumn => this.columnImprovement;
            public DataColumn LayerCategoryColumn => this.columnLayerCategory;
            public DataColumn UnitPriceColumn => this.columnUnitPrice;
            public DataColumn PriceColumn => this.columnPrice;
            public DataColumn ValueColumn => this.columnValue;
            public DataColumn CountColumn => this.columnCount;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public DesignCountQuantitiesRow this[int index] => (DesignCountQuantitiesRow)this.Rows[index];
            public void AddDesignCountQuantitiesRow(DesignCountQuantitiesRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                DesignCountQuantitiesDataTable cln = (DesignCountQuantitiesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new DesignCountQuantitiesDataTable();
            internal void InitVars() {
                this.columnUserCategory = base.Columns["UserCategory"];
                this.columnAOI = base.Columns["AOI"];
                this.columnImprovement = base.Columns["Improvement"];
                this.columnLayerCategory = base.Columns["LayerCategory"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
                this.columnPrice = base.Columns["Price"];
                this.columnValue = base.Columns["Value"];
                this.columnCount = base.Columns["Count"];
            }
            private void InitClass() {
                this.columnUserCategory = new DataColumn("UserCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserCategory);
                this.columnAOI = new DataColumn("AOI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOI);
                this.columnImprovement = new DataColumn("Improvement", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnImprovement);
                this.columnLayerCategory = new DataColumn("LayerCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLayerCategory);
                this.columnUnitPrice = new DataColumn("UnitPrice", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnUnitPrice);
                this.columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnCount = new DataColumn("Count", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCount);
            }
            public DesignCountQuantitiesRow NewDesignCountQuantitiesRow() => (DesignCountQuantitiesRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DesignCountQuantitiesRow(builder);
            protected override Type GetRowType() => typeof(DesignCountQuantitiesRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.DesignCountQuantitiesRowChanged?.Invoke(this, new DesignCountQuantitiesRowChangeEvent((DesignCountQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.DesignCountQuantitiesRowChanging?.Invoke(this, new DesignCountQuantitiesRowChangeEvent((DesignCountQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.DesignCountQuantitiesRowDeleted?.Invoke(this, new DesignCountQuantitiesRowChangeEvent((DesignCountQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.DesignCountQuantitiesRowDeleting?.Invoke(this, new DesignCountQuantitiesRowChangeEvent((DesignCountQuantitiesRow)e.Row, e.Action));
            }
        }
        public partial class DesignCountQuantitiesRow : DataRow {
            private DesignCountQuantitiesDataTable tableDesignCountQuantities;
            internal DesignCountQuantitiesRow(DataRowBuilder rb) : base(rb) {
                this.tableDesignCountQuantities = (DesignCountQuantitiesDataTable)this.Table;
            }
            public string UserCategory {
                get {
                    try {
                        return (string)this[this.tableDesignCountQuantities.UserCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UserCategory' in table 'DesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignCountQuantities.UserCategoryColumn] = value; }
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableDesignCountQuantities.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'DesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignCountQuantities.AOIColumn] = value; }
            }
            public string Improvement {
                get {
                    try {
                        return (string)this[this.tableDesignCountQuantities.ImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Improvement' in table 'DesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignCountQuantities.ImprovementColumn] = value; }
            }
            public string LayerCategory {
                get {
                    try {
                        return (string)this[this.tableDesignCountQuantities.LayerCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LayerCategory' in table 'DesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignCountQuantities.LayerCategoryColumn] = value; }
            }
            public double UnitPrice {
                get {
                    try {
                        return (double)this[this.tableDesignCountQuantities.UnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'DesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignCountQuantities.UnitPriceColumn] = value; }
            }
            public double Price {
                get {
                    try {
                        return (double)this[this.tableDesignCountQuantities.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'DesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignCountQuantities.PriceColumn] = value; }
            }
            public string Value {
                get {
                    try {
                        return (string)this[this.tableDesignCountQuantities.ValueColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Value' in table 'DesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignCountQuantities.ValueColumn] = value; }
            }
            public int Count {
                get {
                    try {
                        return (int)this[this.tableDesignCountQuantities.CountColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Count' in table 'DesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignCountQuantities.CountColumn] = value; }
            }
        }
        public class DesignCountQuantitiesRowChangeEvent : EventArgs {
            public DesignCountQuantitiesRowChangeEvent(DesignCountQuantitiesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public DesignCountQuantitiesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void DesignCountQuantitiesRowChangeEventHandler(object sender, DesignCountQuantitiesRowChangeEvent e);
        public partial class DesignLengthQuantitiesDataTable : TypedTableBase<DesignLengthQuantitiesRow> {
            private DataColumn columnUserCategory;
            private DataColumn columnAOI;
            private DataColumn columnIsMaterial;
            private DataColumn columnMaterial;
            private DataColumn columnImprovement;
            private DataColumn columnLayerCategory;
            private DataColumn columnDisplayLength;
            private DataColumn columnSlopeLengthFlag;
            private DataColumn columnUnitPrice;
            private DataColumn columnLength;
            private DataColumn columnLengthType;
            private DataColumn columnPrice;
            private DataColumn columnSupCFactor;
            private DataColumn columnSupplementalAmount;
            private DataColumn columnSupplementalUnit;
            public event DesignLengthQuantitiesRowChangeEventHandler DesignLengthQuantitiesRowChanging;
            public event DesignLengthQuantitiesRowChangeEventHandler DesignLengthQuantitiesRowChanged;
            public event DesignLengthQuantitiesRowChangeEventHandler DesignLengthQuantitiesRowDeleting;
            public event DesignLengthQuantitiesRowChangeEventHandler DesignLengthQuantitiesRowDeleted;
            public DesignLengthQuantitiesDataTable() {
                this.TableName = "DesignLengthQuantities";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal DesignLengthQuantitiesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn UserCategoryColumn => this.columnUserCategory;
            public DataColumn AOIColumn => this.columnAOI;
            public DataColumn IsMaterialColumn => this.columnIsMaterial;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn ImprovementColumn => this.columnImprovement;
            public DataColumn LayerCategoryColumn => this.columnLayerCategory;
            public DataColumn DisplayLengthColumn => this.columnDisplayLength;
            public DataColumn SlopeLengthFlagColumn => this.columnSlopeLengthFlag;
            public DataColumn UnitPriceColumn => this.columnUnitPrice;
            public DataColumn LengthColumn => this.columnLength;
            public DataColumn LengthTypeColumn => this.columnLengthType;
            public DataColumn PriceColumn => this.columnPrice;
            public DataColumn SupCFactorColumn => this.columnSupCFactor;
            public DataColumn SupplementalAmountColumn => this.columnSupplementalAmount;
            public DataColumn SupplementalUnitColumn => this.columnSupplementalUnit;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public DesignLengthQuantitiesRow this[int index] => (DesignLengthQuantitiesRow)this.Rows[index];
            public void AddDesignLengthQuantitiesRow(DesignLengthQuantitiesRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                DesignLengthQuantitiesDataTable cln = (DesignLengthQuantitiesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new DesignLengthQuantitiesDataTable();
            internal void InitVars() {
                this.columnUserCategory = base.Columns["UserCategory"];
                this.columnAOI = base.Columns["AOI"];
                this.columnIsMaterial = base.Columns["IsMaterial"];
                this.columnMaterial = base.Columns["Material"];
                this.columnImprovement = base.Columns["Improvement"];
                this.columnLayerCategory = base.Columns["LayerCategory"];
                this.columnDisplayLength = base.Columns["DisplayLength"];
                this.columnSlopeLengthFlag = base.Columns["SlopeLengthFlag"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
                this.columnLength = base.Columns["Length"];
                this.columnLengthType = base.Columns["LengthType"];
                this.columnPrice = base.Columns["Price"];
                this.columnSupCFactor = base.Columns["SupCFactor"];
                this.columnSupplementalAmount = base.Columns["SupplementalAmount"];
                this.columnSupplementalUnit = base.Columns["SupplementalUnit"];
            }
            private void InitClass() {
                this.columnUserCategory = new DataColumn("UserCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserCategory);
                this.columnAOI = new DataColumn("AOI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOI);
                this.columnIsMaterial = new DataColumn("IsMaterial", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsMaterial);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnImprovement = new DataColumn("Improvement", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnImprovement);
                this.columnLayerCategory = new DataColumn("LayerCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLayerCategory);
                this.columnDisplayLength = new DataColumn("DisplayLength", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayLength);
                this.columnSlopeLengthFlag = new DataColumn("SlopeLengthFlag", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSlopeLengthFlag);
                this.columnUnitPrice = new DataColumn("UnitPrice", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUnitPrice);
                this.columnLength = new DataColumn("Length", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLength);
                this.columnLengthType = new DataColumn("LengthType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLengthType);
                this.columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnSupCFactor = new DataColumn("SupCFactor", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSupCFactor);
                this.columnSupplementalAmount = new DataColumn("SupplementalAmount", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnSupplementalAmount);
                this.columnSupplementalUnit = new DataColumn("SupplementalUnit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSupplementalUnit);
            }
            public DesignLengthQuantitiesRow NewDesignLengthQuantitiesRow() => (DesignLengthQuantitiesRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DesignLengthQuantitiesRow(builder);
            protected override Type GetRowType() => typeof(DesignLengthQuantitiesRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.DesignLengthQuantitiesRowChanged?.Invoke(this, new DesignLengthQuantitiesRowChangeEvent((DesignLengthQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.DesignLengthQuantitiesRowChanging?.Invoke(this, new DesignLengthQuantitiesRowChangeEvent((DesignLengthQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.DesignLengthQuantitiesRowDeleted?.Invoke(this, new DesignLengthQuantitiesRowChangeEvent((DesignLengthQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.DesignLengthQuantitiesRowDeleting?.Invoke(this, new DesignLengthQuantitiesRowChangeEvent((DesignLengthQuantitiesRow)e.Row, e.Action));
            }
        }
        public partial class DesignLengthQuantitiesRow : DataRow {
            private DesignLengthQuantitiesDataTable tableDesignLengthQuantities;
            internal DesignLengthQuantitiesRow(DataRowBuilder rb) : base(rb) {
                this.tableDesignLengthQuantities = (DesignLengthQuantitiesDataTable)this.Table;
            }
            public string UserCategory {
                get {
                    try {
                        return (string)this[this.tableDesignLengthQuantities.UserCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UserCategory' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.UserCategoryColumn] = value; }
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableDesignLengthQuantities.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.AOIColumn] = value; }
            }
            public bool IsMaterial {
                get {
                    try {
                        return (bool)this[this.tableDesignLengthQuantities.IsMaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'IsMaterial' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.IsMaterialColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableDesignLengthQuantities.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableDesignLengthQuantities.MaterialColumn);
            public string Improvement {
                get {
                    try {
                        return (string)this[this.tableDesignLengthQuantities.ImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Improvement' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.ImprovementColumn] = value; }
            }
            public string LayerCategory {
                get {
                    try {
                        return (string)this[this.tableDesignLengthQuantities.LayerCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LayerCategory' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.LayerCategoryColumn] = value; }
            }
            public string DisplayLength {
                get {
                    try {
                        return (string)this[this.tableDesignLengthQuantities.DisplayLengthColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayLength' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.DisplayLengthColumn] = value; }
            }
            public bool SlopeLengthFlag {
                get {
                    try {
                        return (bool)this[this.tableDesignLengthQuantities.SlopeLengthFlagColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SlopeLengthFlag' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.SlopeLengthFlagColumn] = value; }
            }
            public string UnitPrice {
                get {
                    try {
                        return (string)this[this.tableDesignLengthQuantities.UnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.UnitPriceColumn] = value; }
            }
            public double Length {
                get {
                    try {
                        return (double)this[this.tableDesignLengthQuantities.LengthColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Length' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.LengthColumn] = value; }
            }
            public bool IsLengthNull() => this.IsNull(this.tableDesignLengthQuantities.LengthColumn);
            public int LengthType {
                get {
                    try {
                        return (int)this[this.tableDesignLengthQuantities.LengthTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LengthType' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.LengthTypeColumn] = value; }
            }
            public double Price {
                get {
                    try {
                        return (double)this[this.tableDesignLengthQuantities.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.PriceColumn] = value; }
            }
            public string SupCFactor {
                get {
                    try {
                        return (string)this[this.tableDesignLengthQuantities.SupCFactorColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupCFactor' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.SupCFactorColumn] = value; }
            }
            public double SupplementalAmount {
                get {
                    try {
                        return (double)this[this.tableDesignLengthQuantities.SupplementalAmountColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupplementalAmount' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.SupplementalAmountColumn] = value; }
            }
            public string SupplementalUnit {
                get {
                    try {
                        return (string)this[this.tableDesignLengthQuantities.SupplementalUnitColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupplementalUnit' in table 'DesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthQuantities.SupplementalUnitColumn] = value; }
            }
        }
        public class DesignLengthQuantitiesRowChangeEvent : EventArgs {
            public DesignLengthQuantitiesRowChangeEvent(DesignLengthQuantitiesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public DesignLengthQuantitiesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void DesignLengthQuantitiesRowChangeEventHandler(object sender, DesignLengthQuantitiesRowChangeEvent e);
        public partial class DesignLengthWithCrossSectionalAreaQuantitiesDataTable : TypedTableBase<DesignLengthWithCrossSectionalAreaQuantitiesRow> {
            private DataColumn columnUserCategory;
            private DataColumn columnAOI;
            private DataColumn columnImprovement;
            private DataColumn columnMaterial;
            private DataColumn columnIsMaterial;
            private DataColumn columnLength;
            private DataColumn columnDisplayLength;
            private DataColumn columnLengthType;
            private DataColumn columnArea;
            private DataColumn columnDisplayArea;
            private DataColumn columnAreaType;
            private DataColumn columnVolume;
            private DataColumn columnDisplayVolume;
            private DataColumn columnVolumeType;
            private DataColumn columnUnitPrice;
            private DataColumn columnPrice;
            private DataColumn columnSupCFactor;
            private DataColumn columnSupplementalAmount;
            private DataColumn columnSupplementalUnit;
            private DataColumn columnLayerCategory;
            private DataColumn columnSlopeLengthFlag;
            public event DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler DesignLengthWithCrossSectionalAreaQuantitiesRowChanging;
            public event DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler DesignLengthWithCrossSectionalAreaQuantitiesRowChanged;
            public event DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler DesignLengthWithCrossSectionalAreaQuantitiesRowDeleting;
            public event DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler DesignLengthWithCrossSectionalAreaQuantitiesRowDeleted;
            private DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler lp;
            private DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler lq;
            private DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler lr;
            private DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler ls;
            private DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler memoryStream;
            private DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler memoryStream2;
            public DesignLengthWithCrossSectionalAreaQuantitiesDataTable() {
                this.TableName = "DesignLengthWithCrossSectionalAreaQuantities";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal DesignLengthWithCrossSectionalAreaQuantitiesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn UserCategoryColumn => this.columnUserCategory;
            public DataColumn AOIColumn => this.columnAOI;
            public DataColumn ImprovementColumn => this.columnImprovement;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn IsMaterialColumn => this.columnIsMaterial;
            public DataColumn LengthColumn => this.columnLength;
            public DataColumn DisplayLengthColumn => this.columnDisplayLength;
            public DataColumn LengthTypeColumn => this.columnLengthType;
            public DataColumn AreaColumn => this.columnArea;
            public DataColumn DisplayAreaColumn => this.columnDisplayArea;
            public DataColumn AreaTypeColumn => this.columnAreaType;
            public DataColumn VolumeColumn => this.columnVolume;
            public DataColumn DisplayVolumeColumn => this.columnDisplayVolume;
            public DataColumn VolumeTypeColumn => this.columnVolumeType;
            public DataColumn UnitPriceColumn => this.columnUnitPrice;
            public DataColumn PriceColumn => this.columnPrice;
            public DataColumn SupCFactorColumn => this.columnSupCFactor;
            public DataColumn SupplementalAmountColumn => this.columnSupplementalAmount;
            public DataColumn SupplementalUnitColumn => this.columnSupplementalUnit;
            public DataColumn LayerCategoryColumn => this.columnLayerCategory;
            public DataColumn SlopeLengthFlagColumn => this.columnSlopeLengthFlag;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public DesignLengthWithCrossSectionalAreaQuantitiesRow this[int index] => (DesignLengthWithCrossSectionalAreaQuantitiesRow)this.Rows[index];
            public void AddDesignLengthWithCrossSectionalAreaQuantitiesRow(DesignLengthWithCrossSectionalAreaQuantitiesRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                DesignLengthWithCrossSectionalAreaQuantitiesDataTable cln = (DesignLengthWithCrossSectionalAreaQuantitiesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new DesignLengthWithCrossSectionalAreaQuantitiesDataTable();
        }
        public partial class DesignLengthWithCrossSectionalAreaQuantitiesRow : DataRow {
            private DesignLengthWithCrossSectionalAreaQuantitiesDataTable tableDesignLengthWithCrossSectionalAreaQuantities;
            internal DesignLengthWithCrossSectionalAreaQuantitiesRow(DataRowBuilder rb) : base(rb) {
                this.tableDesignLengthWithCrossSectionalAreaQuantities = (DesignLengthWithCrossSectionalAreaQuantitiesDataTable)this.Table;
            }
            public string UserCategory {
                get {
                    try {
                        return (string)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.UserCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UserCategory' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.UserCategoryColumn] = value; }
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.AOIColumn] = value; }
            }
            public string Improvement {
                get {
                    try {
                        return (string)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.ImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Improvement' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.ImprovementColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableDesignLengthWithCrossSectionalAreaQuantities.MaterialColumn);
            public bool IsMaterial {
                get {
                    try {
                        return (bool)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.IsMaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'IsMaterial' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.IsMaterialColumn] = value; }
            }
            public double Length {
                get {
                    try {
                        return (double)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.LengthColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Length' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.LengthColumn] = value; }
            }
            public bool IsLengthNull() => this.IsNull(this.tableDesignLengthWithCrossSectionalAreaQuantities.LengthColumn);
            public string DisplayLength {
                get {
                    try {
                        return (string)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.DisplayLengthColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayLength' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.DisplayLengthColumn] = value; }
            }
            public int LengthType {
                get {
                    try {
                        return (int)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.LengthTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LengthType' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.LengthTypeColumn] = value; }
            }
            public double Area {
                get {
                    try {
                        return (double)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.AreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Area' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.AreaColumn] = value; }
            }
            public string DisplayArea {
                get {
                    try {
                        return (string)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.DisplayAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayArea' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.DisplayAreaColumn] = value; }
            }
            public int AreaType {
                get {
                    try {
                        return (int)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.AreaTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AreaType' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.AreaTypeColumn] = value; }
            }
            public double Volume {
                get {
                    try {
                        return (double)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.VolumeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Volume' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.VolumeColumn] = value; }
            }
            public string DisplayVolume {
                get {
                    try {
                        return (string)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.DisplayVolumeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayVolume' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.DisplayVolumeColumn] = value; }
            }
            public int VolumeType {
                get {
                    try {
                        return (int)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.VolumeTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'VolumeType' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.VolumeTypeColumn] = value; }
            }
            public string UnitPrice {
                get {
                    try {
                        return (string)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.UnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.UnitPriceColumn] = value; }
            }
            public double Price {
                get {
                    try {
                        return (double)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.PriceColumn] = value; }
            }
            public string SupCFactor {
                get {
                    try {
                        return (string)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.SupCFactorColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupCFactor' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.SupCFactorColumn] = value; }
            }
            public double SupplementalAmount {
                get {
                    try {
                        return (double)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.SupplementalAmountColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupplementalAmount' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.SupplementalAmountColumn] = value; }
            }
            public string SupplementalUnit {
                get {
                    try {
                        return (string)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.SupplementalUnitColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupplementalUnit' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.SupplementalUnitColumn] = value; }
            }
            public string LayerCategory {
                get {
                    try {
                        return (string)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.LayerCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LayerCategory' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.LayerCategoryColumn] = value; }
            }
            public bool SlopeLengthFlag {
                get {
                    try {
                        return (bool)this[this.tableDesignLengthWithCrossSectionalAreaQuantities.SlopeLengthFlagColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SlopeLengthFlag' in table 'DesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableDesignLengthWithCrossSectionalAreaQuantities.SlopeLengthFlagColumn] = value; }
            }
        }
        public class DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent : EventArgs {
            public DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent(DesignLengthWithCrossSectionalAreaQuantitiesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public DesignLengthWithCrossSectionalAreaQuantitiesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler(object sender, DesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent e);
        public partial class EarthenMaterialsDataTable : TypedTableBase<EarthenMaterialsRow> {
            private DataColumn columnName;
            private DataColumn columnShrinkage;
            private DataColumn columnBulkage;
            private DataColumn columnCompaction;
            private DataColumn columnType;
            public event EarthenMaterialsRowChangeEventHandler EarthenMaterialsRowChanging;
            public event EarthenMaterialsRowChangeEventHandler EarthenMaterialsRowChanged;
            public event EarthenMaterialsRowChangeEventHandler EarthenMaterialsRowDeleting;
            public event EarthenMaterialsRowChangeEventHandler EarthenMaterialsRowDeleted;
            public EarthenMaterialsDataTable() {
                this.TableName = "EarthenMaterials";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal EarthenMaterialsDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn NameColumn => this.columnName;
            public DataColumn ShrinkageColumn => this.columnShrinkage;
            public DataColumn BulkageColumn => this.columnBulkage;
            public DataColumn CompactionColumn => this.columnCompaction;
            public DataColumn TypeColumn => this.columnType;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public EarthenMaterialsRow this[int index] => (EarthenMaterialsRow)this.Rows[index];
            public void AddEarthenMaterialsRow(EarthenMaterialsRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                EarthenMaterialsDataTable cln = (EarthenMaterialsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new EarthenMaterialsDataTable();
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnShrinkage = base.Columns["Shrinkage"];
                this.columnBulkage = base.Columns["Bulkage"];
                this.columnCompaction = base.Columns["Compaction"];
                this.columnType = base.Columns["Type"];
            }
            private void InitClass() {
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnShrinkage = new DataColumn("Shrinkage", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnShrinkage);
                this.columnBulkage = new DataColumn("Bulkage", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBulkage);
                this.columnCompaction = new DataColumn("Compaction", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCompaction);
                this.columnType = new DataColumn("Type", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnType);
            }
            public EarthenMaterialsRow NewEarthenMaterialsRow() => (EarthenMaterialsRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new EarthenMaterialsRow(builder);
            protected override Type GetRowType() => typeof(EarthenMaterialsRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.EarthenMaterialsRowChanged?.Invoke(this, new EarthenMaterialsRowChangeEvent((EarthenMaterialsRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.EarthenMaterialsRowChanging?.Invoke(this, new EarthenMaterialsRowChangeEvent((EarthenMaterialsRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.EarthenMaterialsRowDeleted?.Invoke(this, new EarthenMaterialsRowChangeEvent((EarthenMaterialsRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.EarthenMaterialsRowDeleting?.Invoke(this, new EarthenMaterialsRowChangeEvent((EarthenMaterialsRow)e.Row, e.Action));
            }
        }
        public partial class EarthenMaterialsRow : DataRow {
            private EarthenMaterialsDataTable tableEarthenMaterials;
            internal EarthenMaterialsRow(DataRowBuilder rb) : base(rb) {
                this.tableEarthenMaterials = (EarthenMaterialsDataTable)this.Table;
            }
            public string Name {
                get {
                    try {
                        return (string)this[this.tableEarthenMaterials.NameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Name' in table 'EarthenMaterials' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthenMaterials.NameColumn] = value; }
            }
            public string Shrinkage {
                get {
                    try {
                        return (string)this[this.tableEarthenMaterials.ShrinkageColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Shrinkage' in table 'EarthenMaterials' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthenMaterials.ShrinkageColumn] = value; }
            }
            public string Bulkage {
                get {
                    try {
                        return (string)this[this.tableEarthenMaterials.BulkageColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Bulkage' in table 'EarthenMaterials' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthenMaterials.BulkageColumn] = value; }
            }
            public string Compaction {
                get {
                    try {
                        return (string)this[this.tableEarthenMaterials.CompactionColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Compaction' in table 'EarthenMaterials' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthenMaterials.CompactionColumn] = value; }
            }
            public string Type {
                get {
                    try {
                        return (string)this[this.tableEarthenMaterials.TypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Type' in table 'EarthenMaterials' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthenMaterials.TypeColumn] = value; }
            }
        }
        public class EarthenMaterialsRowChangeEvent : EventArgs {
            public EarthenMaterialsRowChangeEvent(EarthenMaterialsRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public EarthenMaterialsRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void EarthenMaterialsRowChangeEventHandler(object sender, EarthenMaterialsRowChangeEvent e);
        public partial class EarthworkStatisticsDataTable : TypedTableBase<EarthworkStatisticsRow> {
            private DataColumn columnLength;
            private DataColumn columnMaxCutDepthX;
            private DataColumn columnMaxCutDepthY;
            private DataColumn columnMaxCutDepthZ;
            private DataColumn columnMaxFillHeightX;
            private DataColumn columnMaxFillHeightY;
            private DataColumn columnMaxFillHeightZ;
            private DataColumn columnAOI;
            private DataColumn columnAvgCutDepth;
            private DataColumn columnAvgFillDepth;
            private DataColumn columnBankCutFillRatio;
            private DataColumn columnTotalCutArea;
            private DataColumn columnTotalFillArea;
            public event EarthworkStatisticsRowChangeEventHandler EarthworkStatisticsRowChanging;
            public event EarthworkStatisticsRowChangeEventHandler EarthworkStatisticsRowChanged;
            public event EarthworkStatisticsRowChangeEventHandler EarthworkStatisticsRowDeleting;
            public event EarthworkStatisticsRowChangeEventHandler EarthworkStatisticsRowDeleted;
            public EarthworkStatisticsDataTable() {
                this.TableName = "EarthworkStatistics";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal EarthworkStatisticsDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn LengthColumn => this.columnLength;
            public DataColumn MaxCutDepthXColumn => this.columnMaxCutDepthX;
            public DataColumn MaxCutDepthYColumn => this.columnMaxCutDepthY;
            public DataColumn MaxCutDepthZColumn => this.columnMaxCutDepthZ;
            public DataColumn MaxFillHeightXColumn => this.columnMaxFillHeightX;
            public DataColumn MaxFillHeightYColumn => this.columnMaxFillHeightY;
            public DataColumn MaxFillHeightZColumn => this.columnMaxFillHeightZ;
            public DataColumn AOIColumn => this.columnAOI;
            public DataColumn AvgCutDepthColumn => this.columnAvgCutDepth;
            public DataColumn AvgFillDepthColumn => this.columnAvgFillDepth;
            public DataColumn BankCutFillRatioColumn => this.columnBankCutFillRatio;
            public DataColumn TotalCutAreaColumn => this.columnTotalCutArea;
            public DataColumn TotalFillAreaColumn => this.columnTotalFillArea;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public EarthworkStatisticsRow this[int index] => (EarthworkStatisticsRow)this.Rows[index];
            public void AddEarthworkStatisticsRow(EarthworkStatisticsRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                EarthworkStatisticsDataTable cln = (EarthworkStatisticsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new EarthworkStatisticsDataTable();
            internal void InitVars() {
                this.columnLength = base.Columns["Length"];
                this.columnMaxCutDepthX = base.Columns["MaxCutDepthX"];
                this.columnMaxCutDepthY = base.Columns["MaxCutDepthY"];
                this.columnMaxCutDepthZ = base.Columns["MaxCutDepthZ"];
                this.columnMaxFillHeightX = base.Columns["MaxFillHeightX"];
                this.columnMaxFillHeightY = base.Columns["MaxFillHeightY"];
                this.columnMaxFillHeightZ = base.Columns["MaxFillHeightZ"];
                this.columnAOI = base.Columns["AOI"];
                this.columnAvgCutDepth = base.Columns["AvgCutDepth"];
                this.columnAvgFillDepth = base.Columns["AvgFillDepth"];
                this.columnBankCutFillRatio = base.Columns["BankCutFillRatio"];
                this.columnTotalCutArea = base.Columns["TotalCutArea"];
                this.columnTotalFillArea = base.Columns["TotalFillArea"];
            }
            private void InitClass() {
                this.columnLength = new DataColumn("Length", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLength);
                this.columnMaxCutDepthX = new DataColumn("MaxCutDepthX", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMaxCutDepthX);
                this.columnMaxCutDepthY = new DataColumn("MaxCutDepthY", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMaxCutDepthY);
                this.columnMaxCutDepthZ = new DataColumn("MaxCutDepthZ", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMaxCutDepthZ);
                this.columnMaxFillHeightX = new DataColumn("MaxFillHeightX", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMaxFillHeightX);
                this.columnMaxFillHeightY = new DataColumn("MaxFillHeightY", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMaxFillHeightY);
                this.columnMaxFillHeightZ = new DataColumn("MaxFillHeightZ", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMaxFillHeightZ);
                this.columnAOI = new DataColumn("AOI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOI);
                this.columnAvgCutDepth = new DataColumn("AvgCutDepth", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnAvgCutDepth);
                this.columnAvgFillDepth = new DataColumn("AvgFillDepth", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnAvgFillDepth);
                this.columnBankCutFillRatio = new DataColumn("BankCutFillRatio", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankCutFillRatio);
                this.columnTotalCutArea = new DataColumn("TotalCutArea", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnTotalCutArea);
                this.columnTotalFillArea = new DataColumn("TotalFillArea", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnTotalFillArea);
            }
            public EarthworkStatisticsRow NewEarthworkStatisticsRow() => (EarthworkStatisticsRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new EarthworkStatisticsRow(builder);
            protected override Type GetRowType() => typeof(EarthworkStatisticsRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.EarthworkStatisticsRowChanged?.Invoke(this, new EarthworkStatisticsRowChangeEvent((EarthworkStatisticsRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.EarthworkStatisticsRowChanging?.Invoke(this, new EarthworkStatisticsRowChangeEvent((EarthworkStatisticsRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.EarthworkStatisticsRowDeleted?.Invoke(this, new EarthworkStatisticsRowChangeEvent((EarthworkStatisticsRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.EarthworkStatisticsRowDeleting?.Invoke(this, new EarthworkStatisticsRowChangeEvent((EarthworkStatisticsRow)e.Row, e.Action));
            }
        }
        public partial class EarthworkStatisticsRow : DataRow {
            private EarthworkStatisticsDataTable tableEarthworkStatistics;
            internal EarthworkStatisticsRow(DataRowBuilder rb) : base(rb) {
                this.tableEarthworkStatistics = (EarthworkStatisticsDataTable)this.Table;
            }
            public double Length {
                get {
                    try {
                        return (double)this[this.tableEarthworkStatistics.LengthColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Length' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.LengthColumn] = value; }
            }
            public bool IsLengthNull() => this.IsNull(this.tableEarthworkStatistics.LengthColumn);
            public double MaxCutDepthX {
                get {
                    try {
                        return (double)this[this.tableEarthworkStatistics.MaxCutDepthXColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'MaxCutDepthX' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.MaxCutDepthXColumn] = value; }
            }
            public double MaxCutDepthY {
                get {
                    try {
                        return (double)this[this.tableEarthworkStatistics.MaxCutDepthYColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'MaxCutDepthY' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.MaxCutDepthYColumn] = value; }
            }
            public double MaxCutDepthZ {
                get {
                    try {
                        return (double)this[this.tableEarthworkStatistics.MaxCutDepthZColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'MaxCutDepthZ' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.MaxCutDepthZColumn] = value; }
            }
            public double MaxFillHeightX {
                get {
                    try {
                        return (double)this[this.tableEarthworkStatistics.MaxFillHeightXColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'MaxFillHeightX' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.MaxFillHeightXColumn] = value; }
            }
            public double MaxFillHeightY {
                get {
                    try {
                        return (double)this[this.tableEarthworkStatistics.MaxFillHeightYColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'MaxFillHeightY' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.MaxFillHeightYColumn] = value; }
            }
            public double MaxFillHeightZ {
                get {
                    try {
                        return (double)this[this.tableEarthworkStatistics.MaxFillHeightZColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'MaxFillHeightZ' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.MaxFillHeightZColumn] = value; }
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableEarthworkStatistics.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.AOIColumn] = value; }
            }
            public double AvgCutDepth {
                get {
                    try {
                        return (double)this[this.tableEarthworkStatistics.AvgCutDepthColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AvgCutDepth' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.AvgCutDepthColumn] = value; }
            }
            public double AvgFillDepth {
                get {
                    try {
                        return (double)this[this.tableEarthworkStatistics.AvgFillDepthColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AvgFillDepth' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.AvgFillDepthColumn] = value; }
            }
            public double BankCutFillRatio {
                get {
                    try {
                        return (double)this[this.tableEarthworkStatistics.BankCutFillRatioColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankCutFillRatio' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.BankCutFillRatioColumn] = value; }
            }
            public double TotalCutArea {
                get {
                    try {
                        return (double)this[this.tableEarthworkStatistics.TotalCutAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'TotalCutArea' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.TotalCutAreaColumn] = value; }
            }
            public bool IsTotalCutAreaNull() => this.IsNull(this.tableEarthworkStatistics.TotalCutAreaColumn);
            public double TotalFillArea {
                get {
                    try {
                        return (double)this[this.tableEarthworkStatistics.TotalFillAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'TotalFillArea' in table 'EarthworkStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableEarthworkStatistics.TotalFillAreaColumn] = value; }
            }
            public bool IsTotalFillAreaNull() => this.IsNull(this.tableEarthworkStatistics.TotalFillAreaColumn);
        }
        public class EarthworkStatisticsRowChangeEvent : EventArgs {
            public EarthworkStatisticsRowChangeEvent(EarthworkStatisticsRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public EarthworkStatisticsRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void EarthworkStatisticsRowChangeEventHandler(object sender, EarthworkStatisticsRowChangeEvent e);
        public partial class ExistingAreaQuantitiesDataTable : TypedTableBase<ExistingAreaQuantitiesRow> {
            private DataColumn columnDisplayThickness;
            private DataColumn columnAOI;
            private DataColumn columnIsMaterial;
            private DataColumn columnMaterialLayer;
            private DataColumn columnImprovement;
            private DataColumn columnSurfaceAreaFlag;
            private DataColumn columnDisplayArea;
            private DataColumn columnArea;
            private DataColumn columnAreaType;
            private DataColumn columnMaterial;
            private DataColumn columnVolume;
            private DataColumn columnLayerIndex;
            public event ExistingAreaQuantitiesRowChangeEventHandler ExistingAreaQuantitiesRowChanging;
            public event ExistingAreaQuantitiesRowChangeEventHandler ExistingAreaQuantitiesRowChanged;
            public event ExistingAreaQuantitiesRowChangeEventHandler ExistingAreaQuantitiesRowDeleting;
            public event ExistingAreaQuantitiesRowChangeEventHandler ExistingAreaQuantitiesRowDeleted;
            public ExistingAreaQuantitiesDataTable() {
                this.TableName = "ExistingAreaQuantities";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal ExistingAreaQuantitiesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn DisplayThicknessColumn => this.columnDisplayThickness;
            public DataColumn AOIColumn => this.columnAOI;
            public DataColumn IsMaterialColumn => this.columnIsMaterial;
            public DataColumn MaterialLayerColumn => this.columnMaterialLayer;
            public DataColumn ImprovementColumn => this.columnImprovement;
            public DataColumn SurfaceAreaFlagColumn => this.columnSurfaceAreaFlag;
            public DataColumn DisplayAreaColumn => this.columnDisplayArea;
            public DataColumn AreaColumn => this.columnArea;
            public DataColumn AreaTypeColumn => this.columnAreaType;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn VolumeColumn => this.columnVolume;
            public DataColumn LayerIndexColumn => this.columnLayerIndex;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public ExistingAreaQuantitiesRow this[int index] => (ExistingAreaQuantitiesRow)this.Rows[index];
            public void AddExistingAreaQuantitiesRow(ExistingAreaQuantitiesRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                ExistingAreaQuantitiesDataTable cln = (ExistingAreaQuantitiesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new ExistingAreaQuantitiesDataTable();
            internal void InitVars() {
                this.columnDisplayThickness = base.Columns["DisplayThickness"];
                this.columnAOI = base.Columns["AOI"];
                this.columnIsMaterial = base.Columns["IsMaterial"];
                this.columnMaterialLayer = base.Columns["MaterialLayer"];
                this.columnImprovement = base.Columns["Improvement"];
                this.columnSurfaceAreaFlag = base.Columns["SurfaceAreaFlag"];
                this.columnDisplayArea = base.Columns["DisplayArea"];
                this.columnArea = base.Columns["Area"];
                this.columnAreaType = base.Columns["AreaType"];
                this.columnMaterial = base.Columns["Material"];
                this.columnVolume = base.Columns["Volume"];
                this.columnLayerIndex = base.Columns["LayerIndex"];
            }
            private void InitClass() {
                this.columnDisplayThickness = new DataColumn("DisplayThickness", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayThickness);
                this.columnAOI = new DataColumn("AOI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOI);
                this.columnIsMaterial = new DataColumn("IsMaterial", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsMaterial);
                this.columnMaterialLayer = new DataColumn("MaterialLayer", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterialLayer);
                this.columnImprovement = new DataColumn("Improvement", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnImprovement);
                this.columnSurfaceAreaFlag = new DataColumn("SurfaceAreaFlag", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSurfaceAreaFlag);
                this.columnDisplayArea = new DataColumn("DisplayArea", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayArea);
                this.columnArea = new DataColumn("Area", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnAreaType = new DataColumn("AreaType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAreaType);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnVolume = new DataColumn("Volume", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnVolume);
                this.columnLayerIndex = new DataColumn("LayerIndex", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLayerIndex);
            }
            public ExistingAreaQuantitiesRow NewExistingAreaQuantitiesRow() => (ExistingAreaQuantitiesRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ExistingAreaQuantitiesRow(builder);
            protected override Type GetRowType() => typeof(ExistingAreaQuantitiesRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.ExistingAreaQuantitiesRowChanged?.Invoke(this, new ExistingAreaQuantitiesRowChangeEvent((ExistingAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.ExistingAreaQuantitiesRowChanging?.Invoke(this, new ExistingAreaQuantitiesRowChangeEvent((ExistingAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.ExistingAreaQuantitiesRowDeleted?.Invoke(this, new ExistingAreaQuantitiesRowChangeEvent((ExistingAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.ExistingAreaQuantitiesRowDeleting?.Invoke(this, new ExistingAreaQuantitiesRowChangeEvent((ExistingAreaQuantitiesRow)e.Row, e.Action));
            }
        }
        public partial class ExistingAreaQuantitiesRow : DataRow {
            private ExistingAreaQuantitiesDataTable tableExistingAreaQuantities;
            internal ExistingAreaQuantitiesRow(DataRowBuilder rb) : base(rb) {
                this.tableExistingAreaQuantities = (ExistingAreaQuantitiesDataTable)this.Table;
            }
            public string DisplayThickness {
                get {
                    try {
                        return (string)this[this.tableExistingAreaQuantities.DisplayThicknessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayThickness' in table 'ExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableExistingAreaQuantities.DisplayThicknessColumn] = value; }
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableExistingAreaQuantities.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'ExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableExistingAreaQuantities.AOIColumn] = value; }
            }
            public bool IsMaterial {
                get {
                    try {
                        return (bool)this[this.tableExistingAreaQuantities.IsMaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'IsMaterial' in table 'ExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableExistingAreaQuantities.IsMaterialColumn] = value; }
            }
            public string MaterialLayer {
                get {
                    try {
                        return (string)this[this.tableExistingAreaQuantities.MaterialLayerColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'MaterialLayer' in table 'ExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableExistingAreaQuantities.MaterialLayerColumn] = value; }
            }
            public string Improvement {
                get {
                    try {
                        return (string)this[this.tableExistingAreaQuantities.ImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Improvement' in table 'ExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableExistingAreaQuantities.ImprovementColumn] = value; }
            }
            public bool SurfaceAreaFlag {
                get {
                    try {
                        return (bool)this[this.tableExistingAreaQuantities.SurfaceAreaFlagColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SurfaceAreaFlag' in table 'ExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableExistingAreaQuantities.SurfaceAreaFlagColumn] = value; }
            }
            public string DisplayArea {
                get {
                    try {
                        return (string)this[this.tableExistingAreaQuantities.DisplayAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayArea' in table 'ExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableExistingAreaQuantities.DisplayAreaColumn] = value; }
            }
            public double Area {
                get {
                    try {
                        return (double)this[this.tableExistingAreaQuantities.AreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Area' in table 'ExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableExistingAreaQuantities.AreaColumn] = value; }
            }
            public int AreaType {
                get {
                    try {
                        return (int)this[this.tableExistingAreaQuantities.AreaTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AreaType' in table 'ExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableExistingAreaQuantities.AreaTypeColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableExistingAreaQuantities.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'ExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableExistingAreaQuantities.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableExistingAreaQuantities.MaterialColumn);
            public double Volume {
                get {
                    try {
                        return (double)this[this.tableExistingAreaQuantities.VolumeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Volume' in table 'ExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableExistingAreaQuantities.VolumeColumn] = value; }
            }
            public int LayerIndex {
                get {
                    try {
                        return (int)this[this.tableExistingAreaQuantities.LayerIndexColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LayerIndex' in table 'ExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableExistingAreaQuantities.LayerIndexColumn] = value; }
            }
        }
        public class ExistingAreaQuantitiesRowChangeEvent : EventArgs {
            public ExistingAreaQuantitiesRowChangeEvent(ExistingAreaQuantitiesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public ExistingAreaQuantitiesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void ExistingAreaQuantitiesRowChangeEventHandler(object sender, ExistingAreaQuantitiesRowChangeEvent e);
        public partial class IndividualRegionMassEarthworksDataTable : TypedTableBase<IndividualRegionMassEarthworksRow> {
            private DataColumn columnAOI;
            private DataColumn columnMaterial;
            private DataColumn columnBankCut;
            private DataColumn columnFillRequired;
            private DataColumn columnFillSupplied;
            private DataColumn columnBaseName;
            private DataColumn columnSiteImprovement;
            private DataColumn columnStrataLine;
            private DataColumn columnArea;
            private DataColumn columnAreaCut;
            private DataColumn columnAreaFill;
            private DataColumn columnAreaOnGrade;
            public event IndividualRegionMassEarthworksRowChangeEventHandler IndividualRegionMassEarthworksRowChanging;
            private IndividualRegionMassEarthworksRowChangeEventHandler rj;
            private IndividualRegionMassEarthworksRowChangeEventHandler rk;
            private IndividualRegionMassEarthworksRowChangeEventHandler rl;
            private IndividualRegionMassEarthworksRowChangeEventHandler rm;
            public IndividualRegionMassEarthworksDataTable() {
                this.TableName = "IndividualRegionMassEarthworks";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal IndividualRegionMassEarthworksDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn AOIColumn => this.columnAOI;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn BankCutColumn => this.columnBankCut;
            public DataColumn FillRequiredColumn => this.columnFillRequired;
            public DataColumn FillSuppliedColumn => this.columnFillSupplied;
            public DataColumn BaseNameColumn => this.columnBaseName;
            public DataColumn SiteImprovementColumn => this.columnSiteImprovement;
            public DataColumn StrataLineColumn => this.columnStrataLine;
            public DataColumn AreaColumn => this.columnArea;
            public DataColumn AreaCutColumn => this.columnAreaCut;
            public DataColumn AreaFillColumn => this.columnAreaFill;
            public DataColumn AreaOnGradeColumn => this.columnAreaOnGrade;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public IndividualRegionMassEarthworksRow this[int index] => (IndividualRegionMassEarthworksRow)this.Rows[index];
        }
        public partial class IndividualRegionMassEarthworksRow : DataRow {
            private IndividualRegionMassEarthworksDataTable tableIndividualRegionMassEarthworks;
            internal IndividualRegionMassEarthworksRow(DataRowBuilder rb) : base(rb) {
                this.tableIndividualRegionMassEarthworks = (IndividualRegionMassEarthworksDataTable)this.Table;
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableIndividualRegionMassEarthworks.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'IndividualRegionMassEarthworks' is DBNull.", e);
                    }
                }
                set { this[this.tableIndividualRegionMassEarthworks.AOIColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableIndividualRegionMassEarthworks.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'IndividualRegionMassEarthworks' is DBNull.", e);
                    }
                }
                set { this[this.tableIndividualRegionMassEarthworks.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableIndividualRegionMassEarthworks.MaterialColumn);
            public double BankCut {
                get {
                    try {
                        return (double)this[this.tableIndividualRegionMassEarthworks.BankCutColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankCut' in table 'IndividualRegionMassEarthworks' is DBNull.", e);
                    }
                }
                set { this[this.tableIndividualRegionMassEarthworks.BankCutColumn] = value; }
            }
            public double FillRequired {
                get {
                    try {
                        return (double)this[this.tableIndividualRegionMassEarthworks.FillRequiredColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'FillRequired' in table 'IndividualRegionMassEarthworks' is DBNull.", e);
                    }
                }
                set { this[this.tableIndividualRegionMassEarthworks.FillRequiredColumn] = value; }
            }
            public bool IsFillRequiredNull() => this.IsNull(this.tableIndividualRegionMassEarthworks.FillRequiredColumn);
            public double FillSupplied {
                get {
                    try {
                        return (double)this[this.tableIndividualRegionMassEarthworks.FillSuppliedColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'FillSupplied' in table 'IndividualRegionMassEarthworks' is DBNull.", e);
                    }
                }
                set { this[this.tableIndividualRegionMassEarthworks.FillSuppliedColumn] = value; }
            }
            public bool IsFillSuppliedNull() => this.IsNull(this.tableIndividualRegionMassEarthworks.FillSuppliedColumn);
            public string BaseName {
                get {
                    try {
                        return (string)this[this.tableIndividualRegionMassEarthworks.BaseNameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BaseName' in table 'IndividualRegionMassEarthworks' is DBNull.", e);
                    }
                }
                set { this[this.tableIndividualRegionMassEarthworks.BaseNameColumn] = value; }
            }
            public string SiteImprovement {
                get {
                    try {
                        return (string)this[this.tableIndividualRegionMassEarthworks.SiteImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SiteImprovement' in table 'IndividualRegionMassEarthworks' is DBNull.", e);
                    }
                }
                set { this[this.tableIndividualRegionMassEarthworks.SiteImprovementColumn] = value; }
            }
            public int StrataLine {
                get {
                    try {
                        return (int)this[this.tableIndividualRegionMassEarthworks.StrataLineColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'StrataLine' in table 'IndividualRegionMassEarthworks' is DBNull.", e);
                    }
                }
                set { this[this.tableIndividualRegionMassEarthworks.StrataLineColumn] = value; }
            }
            public double Area {
                get {
                    try {
                        return (double)this[this.tableIndividualRegionMassEarthworks.AreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Area' in table 'IndividualRegionMassEarthworks' is DBNull.", e);
                    }
                }
                set { this[this.tableIndividualRegionMassEarthworks.AreaColumn] = value; }
            }
            public double AreaCut {
                get {
                    try {
                        return (double)this[this.tableIndividualRegionMassEarthworks.AreaCutColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AreaCut' in table 'IndividualRegionMassEarthworks' is DBNull.", e);
                    }
                }
                set { this[this.tableIndividualRegionMassEarthworks.AreaCutColumn] = value; }
            }
            public double AreaFill {
                get {
                    try {
                        return (double)this[this.tableIndividualRegionMassEarthworks.AreaFillColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AreaFill' in table 'IndividualRegionMassEarthworks' is DBNull.", e);
                    }
                }
                set { this[this.tableIndividualRegionMassEarthworks.AreaFillColumn] = value; }
            }
            public double AreaOnGrade {
                get {
                    try {
                        return (double)this[this.tableIndividualRegionMassEarthworks.AreaOnGradeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AreaOnGrade' in table 'IndividualRegionMassEarthworks' is DBNull.", e);
                    }
                }
                set { this[this.tableIndividualRegionMassEarthworks.AreaOnGradeColumn] = value; }
            }
            public bool IsAreaOnGradeNull() => this.IsNull(this.tableIndividualRegionMassEarthworks.AreaOnGradeColumn);
        }
        public class IndividualRegionMassEarthworksRowChangeEvent : EventArgs {
            public IndividualRegionMassEarthworksRowChangeEvent(IndividualRegionMassEarthworksRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public IndividualRegionMassEarthworksRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void IndividualRegionMassEarthworksRowChangeEventHandler(object sender, IndividualRegionMassEarthworksRowChangeEvent e);
        public partial class MaterialCategoryTypeSummaryDataTable : TypedTableBase<MaterialCategoryTypeSummaryRow> {
            private DataColumn columnType;
            private DataColumn columnUserCategory;
            private DataColumn columnImprovement;
            private DataColumn columnMaterial;
            private DataColumn columnValue;
            private DataColumn columnSupCFactor;
            private DataColumn columnUnitPrice;
            private DataColumn columnPrice;
            public event MaterialCategoryTypeSummaryRowChangeEventHandler MaterialCategoryTypeSummaryRowChanging;
            public event MaterialCategoryTypeSummaryRowChangeEventHandler MaterialCategoryTypeSummaryRowChanged;
            public event MaterialCategoryTypeSummaryRowChangeEventHandler MaterialCategoryTypeSummaryRowDeleting;
            public event MaterialCategoryTypeSummaryRowChangeEventHandler MaterialCategoryTypeSummaryRowDeleted;
            public MaterialCategoryTypeSummaryDataTable() {
                this.TableName = "MaterialCategoryTypeSummary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal MaterialCategoryTypeSummaryDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn TypeColumn => this.columnType;
            public DataColumn UserCategoryColumn => this.columnUserCategory;
            public DataColumn ImprovementColumn => this.columnImprovement;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn ValueColumn => this.columnValue;
            public DataColumn SupCFactorColumn => this.columnSupCFactor;
            public DataColumn UnitPriceColumn => this.columnUnitPrice;
            public DataColumn PriceColumn => this.columnPrice;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public MaterialCategoryTypeSummaryRow this[int index] => (MaterialCategoryTypeSummaryRow)this.Rows[index];
            public void AddMaterialCategoryTypeSummaryRow(MaterialCategoryTypeSummaryRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                MaterialCategoryTypeSummaryDataTable cln = (MaterialCategoryTypeSummaryDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new MaterialCategoryTypeSummaryDataTable();
            internal void InitVars() {
                this.columnType = base.Columns["Type"];
                this.columnUserCategory = base.Columns["UserCategory"];
                this.columnImprovement = base.Columns["Improvement"];
                this.columnMaterial = base.Columns["Material"];
                this.columnValue = base.Columns["Value"];
                this.columnSupCFactor = base.Columns["SupCFactor"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
                this.columnPrice = base.Columns["Price"];
            }
            private void InitClass() {
                this.columnType = new DataColumn("Type", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnUserCategory = new DataColumn("UserCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserCategory);
                this.columnImprovement = new DataColumn("Improvement", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnImprovement);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnSupCFactor = new DataColumn("SupCFactor", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSupCFactor);
                this.columnUnitPrice = new DataColumn("UnitPrice", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUnitPrice);
                this.columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
            }
            public MaterialCategoryTypeSummaryRow NewMaterialCategoryTypeSummaryRow() => (MaterialCategoryTypeSummaryRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new MaterialCategoryTypeSummaryRow(builder);
            protected override Type GetRowType() => typeof(MaterialCategoryTypeSummaryRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.MaterialCategoryTypeSummaryRowChanged?.Invoke(this, new MaterialCategoryTypeSummaryRowChangeEvent((MaterialCategoryTypeSummaryRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.MaterialCategoryTypeSummaryRowChanging?.Invoke(this, new MaterialCategoryTypeSummaryRowChangeEvent((MaterialCategoryTypeSummaryRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.MaterialCategoryTypeSummaryRowDeleted?.Invoke(this, new MaterialCategoryTypeSummaryRowChangeEvent((MaterialCategoryTypeSummaryRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.MaterialCategoryTypeSummaryRowDeleting?.Invoke(this, new MaterialCategoryTypeSummaryRowChangeEvent((MaterialCategoryTypeSummaryRow)e.Row, e.Action));
            }
        }
        public partial class MaterialCategoryTypeSummaryRow : DataRow {
            private MaterialCategoryTypeSummaryDataTable tableMaterialCategoryTypeSummary;
            internal MaterialCategoryTypeSummaryRow(DataRowBuilder rb) : base(rb) {
                this.tableMaterialCategoryTypeSummary = (MaterialCategoryTypeSummaryDataTable)this.Table;
            }
            public int Type {
                get {
                    try {
                        return (int)this[this.tableMaterialCategoryTypeSummary.TypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Type' in table 'MaterialCategoryTypeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCategoryTypeSummary.TypeColumn] = value; }
            }
            public string UserCategory {
                get {
                    try {
                        return (string)this[this.tableMaterialCategoryTypeSummary.UserCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UserCategory' in table 'MaterialCategoryTypeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCategoryTypeSummary.UserCategoryColumn] = value; }
            }
            public string Improvement {
                get {
                    try {
                        return (string)this[this.tableMaterialCategoryTypeSummary.ImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Improvement' in table 'MaterialCategoryTypeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCategoryTypeSummary.ImprovementColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableMaterialCategoryTypeSummary.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'MaterialCategoryTypeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCategoryTypeSummary.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableMaterialCategoryTypeSummary.MaterialColumn);
            public string Value {
                get {
                    try {
                        return (string)this[this.tableMaterialCategoryTypeSummary.ValueColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Value' in table 'MaterialCategoryTypeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCategoryTypeSummary.ValueColumn] = value; }
            }
            public string SupCFactor {
                get {
                    try {
                        return (string)this[this.tableMaterialCategoryTypeSummary.SupCFactorColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupCFactor' in table 'MaterialCategoryTypeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCategoryTypeSummary.SupCFactorColumn] = value; }
            }
            public string UnitPrice {
                get {
                    try {
                        return (string)this[this.tableMaterialCategoryTypeSummary.UnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'MaterialCategoryTypeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCategoryTypeSummary.UnitPriceColumn] = value; }
            }
            public double Price {
                get {
                    try {
                        return (double)this[this.tableMaterialCategoryTypeSummary.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'MaterialCategoryTypeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCategoryTypeSummary.PriceColumn] = value; }
            }
        }
        public class MaterialCategoryTypeSummaryRowChangeEvent : EventArgs {
            public MaterialCategoryTypeSummaryRowChangeEvent(MaterialCategoryTypeSummaryRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public MaterialCategoryTypeSummaryRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void MaterialCategoryTypeSummaryRowChangeEventHandler(object sender, MaterialCategoryTypeSummaryRowChangeEvent e);
        public partial class MaterialCostSummaryDataTable : TypedTableBase<MaterialCostSummaryRow> {
            private DataColumn columnType;
            private DataColumn columnUserCategory;
            private DataColumn columnMaterial;
            private DataColumn columnValue;
            private DataColumn columnSupCFactor;
            private DataColumn columnUnitPrice;
            private DataColumn columnPrice;
            public event MaterialCostSummaryRowChangeEventHandler MaterialCostSummaryRowChanging;
            public event MaterialCostSummaryRowChangeEventHandler MaterialCostSummaryRowChanged;
            public event MaterialCostSummaryRowChangeEventHandler MaterialCostSummaryRowDeleting;
            public event MaterialCostSummaryRowChangeEventHandler MaterialCostSummaryRowDeleted;
            public MaterialCostSummaryDataTable() {
                this.TableName = "MaterialCostSummary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal MaterialCostSummaryDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn TypeColumn => this.columnType;
            public DataColumn UserCategoryColumn => this.columnUserCategory;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn ValueColumn => this.columnValue;
            public DataColumn SupCFactorColumn => this.columnSupCFactor;
            public DataColumn UnitPriceColumn => this.columnUnitPrice;
            public DataColumn PriceColumn => this.columnPrice;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public MaterialCostSummaryRow this[int index] => (MaterialCostSummaryRow)this.Rows[index];
            public void AddMaterialCostSummaryRow(MaterialCostSummaryRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                MaterialCostSummaryDataTable cln = (MaterialCostSummaryDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new MaterialCostSummaryDataTable();
            internal void InitVars() {
                this.columnType = base.Columns["Type"];
                this.columnUserCategory = base.Columns["UserCategory"];
                this.columnMaterial = base.Columns["Material"];
                this.columnValue = base.Columns["Value"];
                this.columnSupCFactor = base.Columns["SupCFactor"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
                this.columnPrice = base.Columns["Price"];
            }
            private void InitClass() {
                this.columnType = new DataColumn("Type", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnUserCategory = new DataColumn("UserCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserCategory);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnSupCFactor = new DataColumn("SupCFactor", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSupCFactor);
                this.columnUnitPrice = new DataColumn("UnitPrice", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUnitPrice);
                this.columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
            }
            public MaterialCostSummaryRow NewMaterialCostSummaryRow() => (MaterialCostSummaryRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new MaterialCostSummaryRow(builder);
            protected override Type GetRowType() => typeof(MaterialCostSummaryRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.MaterialCostSummaryRowChanged?.Invoke(this, new MaterialCostSummaryRowChangeEvent((MaterialCostSummaryRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.MaterialCostSummaryRowChanging?.Invoke(this, new MaterialCostSummaryRowChangeEvent((MaterialCostSummaryRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.MaterialCostSummaryRowDeleted?.Invoke(this, new MaterialCostSummaryRowChangeEvent((MaterialCostSummaryRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.MaterialCostSummaryRowDeleting?.Invoke(this, new MaterialCostSummaryRowChangeEvent((MaterialCostSummaryRow)e.Row, e.Action));
            }
        }
        public partial class MaterialCostSummaryRow : DataRow {
            private MaterialCostSummaryDataTable tableMaterialCostSummary;
            internal MaterialCostSummaryRow(DataRowBuilder rb) : base(rb) {
                this.tableMaterialCostSummary = (MaterialCostSummaryDataTable)this.Table;
            }
            public int Type {
                get {
                    try {
                        return (int)this[this.tableMaterialCostSummary.TypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Type' in table 'MaterialCostSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary.TypeColumn] = value; }
            }
            public string UserCategory {
                get {
                    try {
                        return (string)this[this.tableMaterialCostSummary.UserCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UserCategory' in table 'MaterialCostSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary.UserCategoryColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableMaterialCostSummary.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'MaterialCostSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableMaterialCostSummary.MaterialColumn);
            public string Value {
                get {
                    try {
                        return (string)this[this.tableMaterialCostSummary.ValueColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Value' in table 'MaterialCostSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary.ValueColumn] = value; }
            }
            public string SupCFactor {
                get {
                    try {
                        return (string)this[this.tableMaterialCostSummary.SupCFactorColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupCFactor' in table 'MaterialCostSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary.SupCFactorColumn] = value; }
            }
            public string UnitPrice {
                get {
                    try {
                        return (string)this[this.tableMaterialCostSummary.UnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'MaterialCostSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary.UnitPriceColumn] = value; }
            }
            public double Price {
                get {
                    try {
                        return (double)this[this.tableMaterialCostSummary.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'MaterialCostSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary.PriceColumn] = value; }
            }
        }
        public class MaterialCostSummaryRowChangeEvent : EventArgs {
            public MaterialCostSummaryRowChangeEvent(MaterialCostSummaryRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public MaterialCostSummaryRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void MaterialCostSummaryRowChangeEventHandler(object sender, MaterialCostSummaryRowChangeEvent e);
        public partial class MaterialCostSummary2DataTable : TypedTableBase<MaterialCostSummary2Row> {
            private DataColumn columnType;
            private DataColumn columnMaterial;
            private DataColumn columnValue;
            private DataColumn columnSupCFactor;
            private DataColumn columnUnitPrice;
            private DataColumn columnPrice;
            public event MaterialCostSummary2RowChangeEventHandler MaterialCostSummary2RowChanging;
            public event MaterialCostSummary2RowChangeEventHandler MaterialCostSummary2RowChanged;
            public event MaterialCostSummary2RowChangeEventHandler MaterialCostSummary2RowDeleting;
            public event MaterialCostSummary2RowChangeEventHandler MaterialCostSummary2RowDeleted;
            public MaterialCostSummary2DataTable() {
                this.TableName = "MaterialCostSummary2";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal MaterialCostSummary2DataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn TypeColumn => this.columnType;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn ValueColumn => this.columnValue;
            public DataColumn SupCFactorColumn => this.columnSupCFactor;
            public DataColumn UnitPriceColumn => this.columnUnitPrice;
            public DataColumn PriceColumn => this.columnPrice;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public MaterialCostSummary2Row this[int index] => (MaterialCostSummary2Row)this.Rows[index];
            public void AddMaterialCostSummary2Row(MaterialCostSummary2Row row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                MaterialCostSummary2DataTable cln = (MaterialCostSummary2DataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new MaterialCostSummary2DataTable();
            internal void InitVars() {
                this.columnType = base.Columns["Type"];
                this.columnMaterial = base.Columns["Material"];
                this.columnValue = base.Columns["Value"];
                this.columnSupCFactor = base.Columns["SupCFactor"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
                this.columnPrice = base.Columns["Price"];
            }
            private void InitClass() {
                this.columnType = new DataColumn("Type", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnSupCFactor = new DataColumn("SupCFactor", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSupCFactor);
                this.columnUnitPrice = new DataColumn("UnitPrice", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUnitPrice);
                this.columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
            }
            public MaterialCostSummary2Row NewMaterialCostSummary2Row() => (MaterialCostSummary2Row)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new MaterialCostSummary2Row(builder);
            protected override Type GetRowType() => typeof(MaterialCostSummary2Row);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.MaterialCostSummary2RowChanged?.Invoke(this, new MaterialCostSummary2RowChangeEvent((MaterialCostSummary2Row)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.MaterialCostSummary2RowChanging?.Invoke(this, new MaterialCostSummary2RowChangeEvent((MaterialCostSummary2Row)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.MaterialCostSummary2RowDeleted?.Invoke(this, new MaterialCostSummary2RowChangeEvent((MaterialCostSummary2Row)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.MaterialCostSummary2RowDeleting?.Invoke(this, new MaterialCostSummary2RowChangeEvent((MaterialCostSummary2Row)e.Row, e.Action));
            }
        }
        public partial class MaterialCostSummary2Row : DataRow {
            private MaterialCostSummary2DataTable tableMaterialCostSummary2;
            internal MaterialCostSummary2Row(DataRowBuilder rb) : base(rb) {
                this.tableMaterialCostSummary2 = (MaterialCostSummary2DataTable)this.Table;
            }
            public int Type {
                get {
                    try {
                        return (int)this[this.tableMaterialCostSummary2.TypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Type' in table 'MaterialCostSummary2' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary2.TypeColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableMaterialCostSummary2.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'MaterialCostSummary2' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary2.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableMaterialCostSummary2.MaterialColumn);
            public string Value {
                get {
                    try {
                        return (string)this[this.tableMaterialCostSummary2.ValueColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Value' in table 'MaterialCostSummary2' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary2.ValueColumn] = value; }
            }
            public string SupCFactor {
                get {
                    try {
                        return (string)this[this.tableMaterialCostSummary2.SupCFactorColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupCFactor' in table 'MaterialCostSummary2' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary2.SupCFactorColumn] = value; }
            }
            public string UnitPrice {
                get {
                    try {
                        return (string)this[this.tableMaterialCostSummary2.UnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'MaterialCostSummary2' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary2.UnitPriceColumn] = value; }
            }
            public double Price {
                get {
                    try {
                        return (double)this[this.tableMaterialCostSummary2.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'MaterialCostSummary2' is DBNull.", e);
                    }
                }
                set { this[this.tableMaterialCostSummary2.PriceColumn] = value; }
            }
        }
        public class MaterialCostSummary2RowChangeEvent : EventArgs {
            public MaterialCostSummary2RowChangeEvent(MaterialCostSummary2Row row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public MaterialCostSummary2Row Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void MaterialCostSummary2RowChangeEventHandler(object sender, MaterialCostSummary2RowChangeEvent e);
        public partial class OverexcavateDataTable : TypedTableBase<OverexcavateRow> {
            private DataColumn columnDepth;
            private DataColumn columnVolume;
            private DataColumn columnArea;
            private DataColumn columnAOI;
            public event OverexcavateRowChangeEventHandler OverexcavateRowChanging;
            public event OverexcavateRowChangeEventHandler OverexcavateRowChanged;
            public event OverexcavateRowChangeEventHandler OverexcavateRowDeleting;
            public event OverexcavateRowChangeEventHandler OverexcavateRowDeleted;
            public OverexcavateDataTable() {
                this.TableName = "Overexcavate";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal OverexcavateDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn DepthColumn => this.columnDepth;
            public DataColumn VolumeColumn => this.columnVolume;
            public DataColumn AreaColumn => this.columnArea;
            public DataColumn AOIColumn => this.columnAOI;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public OverexcavateRow this[int index] => (OverexcavateRow)this.Rows[index];
            public void AddOverexcavateRow(OverexcavateRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                OverexcavateDataTable cln = (OverexcavateDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new OverexcavateDataTable();
            internal void InitVars() {
                this.columnDepth = base.Columns["Depth"];
                this.columnVolume = base.Columns["Volume"];
                this.columnArea = base.Columns["Area"];
                this.columnAOI = base.Columns["AOI"];
            }
            private void InitClass() {
                this.columnDepth = new DataColumn("Depth", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnDepth);
                this.columnVolume = new DataColumn("Volume", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnVolume);
                this.columnArea = new DataColumn("Area", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnAOI = new DataColumn("AOI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOI);
            }
            public OverexcavateRow NewOverexcavateRow() => (OverexcavateRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new OverexcavateRow(builder);
            protected override Type GetRowType() => typeof(OverexcavateRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.OverexcavateRowChanged?.Invoke(this, new OverexcavateRowChangeEvent((OverexcavateRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.OverexcavateRowChanging?.Invoke(this, new OverexcavateRowChangeEvent((OverexcavateRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.OverexcavateRowDeleted?.Invoke(this, new OverexcavateRowChangeEvent((OverexcavateRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.OverexcavateRowDeleting?.Invoke(this, new OverexcavateRowChangeEvent((OverexcavateRow)e.Row, e.Action));
            }
        }
        public partial class OverexcavateRow : DataRow {
            private OverexcavateDataTable tableOverexcavate;
            internal OverexcavateRow(DataRowBuilder rb) : base(rb) {
                this.tableOverexcavate = (OverexcavateDataTable)this.Table;
            }
            public double Depth {
                get {
                    try {
                        return (double)this[this.tableOverexcavate.DepthColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Depth' in table 'Overexcavate' is DBNull.", e);
                    }
                }
                set { this[this.tableOverexcavate.DepthColumn] = value; }
            }
            public bool IsDepthNull() => this.IsNull(this.tableOverexcavate.DepthColumn);
            public double Volume {
                get {
                    try {
                        return (double)this[this.tableOverexcavate.VolumeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Volume' in table 'Overexcavate' is DBNull.", e);
                    }
                }
                set { this[this.tableOverexcavate.VolumeColumn] = value; }
            }
            public double Area {
                get {
                    try {
                        return (double)this[this.tableOverexcavate.AreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Area' in table 'Overexcavate' is DBNull.", e);
                    }
                }
                set { this[this.tableOverexcavate.AreaColumn] = value; }
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableOverexcavate.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'Overexcavate' is DBNull.", e);
                    }
                }
                set { this[this.tableOverexcavate.AOIColumn] = value; }
            }
        }
        public class OverexcavateRowChangeEvent : EventArgs {
            public OverexcavateRowChangeEvent(OverexcavateRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public OverexcavateRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void OverexcavateRowChangeEventHandler(object sender, OverexcavateRowChangeEvent e);
        public partial class StatisticsDataTable : TypedTableBase<StatisticsRow> {
            private DataColumn columnBankBorrowPit;
            private DataColumn columnIsDash;
            private DataColumn columnBankExcess;
            private DataColumn columnMaterial;
            private DataColumn columnLooseWaste;
            private DataColumn columnNote6;
            public event StatisticsRowChangeEventHandler StatisticsRowChanging;
            public event StatisticsRowChangeEventHandler StatisticsRowChanged;
            public event StatisticsRowChangeEventHandler StatisticsRowDeleting;
            public event StatisticsRowChangeEventHandler StatisticsRowDeleted;
            public StatisticsDataTable() {
                this.TableName = "Statistics";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal StatisticsDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn BankBorrowPitColumn => this.columnBankBorrowPit;
            public DataColumn IsDashColumn => this.columnIsDash;
            public DataColumn BankExcessColumn => this.columnBankExcess;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn LooseWasteColumn => this.columnLooseWaste;
            public DataColumn Note6Column => this.columnNote6;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public StatisticsRow this[int index] => (StatisticsRow)this.Rows[index];
            public void AddStatisticsRow(StatisticsRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                StatisticsDataTable cln = (StatisticsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new StatisticsDataTable();
            internal void InitVars() {
                this.columnBankBorrowPit = base.Columns["BankBorrowPit"];
                this.columnIsDash = base.Columns["IsDash"];
                this.columnBankExcess = base.Columns["BankExcess"];
                this.columnMaterial = base.Columns["Material"];
                this.columnLooseWaste = base.Columns["LooseWaste"];
                this.columnNote6 = base.Columns["Note6"];
            }
            private void InitClass() {
                this.columnBankBorrowPit = new DataColumn("BankBorrowPit", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankBorrowPit);
                this.columnIsDash = new DataColumn("IsDash", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsDash);
                this.columnBankExcess = new DataColumn("BankExcess", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankExcess);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnLooseWaste = new DataColumn("LooseWaste", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLooseWaste);
                this.columnNote6 = new DataColumn("Note6", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNote6);
            }
            public StatisticsRow NewStatisticsRow() => (StatisticsRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new StatisticsRow(builder);
            protected override Type GetRowType() => typeof(StatisticsRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.StatisticsRowChanged?.Invoke(this, new StatisticsRowChangeEvent((StatisticsRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.StatisticsRowChanging?.Invoke(this, new StatisticsRowChangeEvent((StatisticsRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.StatisticsRowDeleted?.Invoke(this, new StatisticsRowChangeEvent((StatisticsRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.StatisticsRowDeleting?.Invoke(this, new StatisticsRowChangeEvent((StatisticsRow)e.Row, e.Action));
            }
        }
        public partial class StatisticsRow : DataRow {
            private StatisticsDataTable tableStatistics;
            internal StatisticsRow(DataRowBuilder rb) : base(rb) {
                this.tableStatistics = (StatisticsDataTable)this.Table;
            }
            public double BankBorrowPit {
                get {
                    try {
                        return (double)this[this.tableStatistics.BankBorrowPitColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankBorrowPit' in table 'Statistics' is DBNull.", e);
                    }
                }
                set { this[this.tableStatistics.BankBorrowPitColumn] = value; }
            }
            public bool IsDash {
                get {
                    try {
                        return (bool)this[this.tableStatistics.IsDashColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'IsDash' in table 'Statistics' is DBNull.", e);
                    }
                }
                set { this[this.tableStatistics.IsDashColumn] = value; }
            }
            public double BankExcess {
                get {
                    try {
                        return (double)this[this.tableStatistics.BankExcessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankExcess' in table 'Statistics' is DBNull.", e);
                    }
                }
                set { this[this.tableStatistics.BankExcessColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableStatistics.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'Statistics' is DBNull.", e);
                    }
                }
                set { this[this.tableStatistics.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableStatistics.MaterialColumn);
            public double LooseWaste {
                get {
                    try {
                        return (double)this[this.tableStatistics.LooseWasteColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LooseWaste' in table 'Statistics' is DBNull.", e);
                    }
                }
                set { this[this.tableStatistics.LooseWasteColumn] = value; }
            }
            public string Note6 {
                get {
                    try {
                        return (string)this[this.tableStatistics.Note6Column];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Note6' in table 'Statistics' is DBNull.", e);
                    }
                }
                set { this[this.tableStatistics.Note6Column] = value; }
            }
        }
        public class StatisticsRowChangeEvent : EventArgs {
            public StatisticsRowChangeEvent(StatisticsRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public StatisticsRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void StatisticsRowChangeEventHandler(object sender, StatisticsRowChangeEvent e);
        public partial class SurfacesDataTable : TypedTableBase<SurfacesRow> {
            private DataColumn columnName;
            private DataColumn columnClassification;
            public event SurfacesRowChangeEventHandler SurfacesRowChanging;
            public event SurfacesRowChangeEventHandler SurfacesRowChanged;
            public event SurfacesRowChangeEventHandler SurfacesRowDeleting;
            public event SurfacesRowChangeEventHandler SurfacesRowDeleted;
            public SurfacesDataTable() {
                this.TableName = "Surfaces";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal SurfacesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn NameColumn => this.columnName;
            public DataColumn ClassificationColumn => this.columnClassification;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public SurfacesRow this[int index] => (SurfacesRow)this.Rows[index];
            public void AddSurfacesRow(SurfacesRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                SurfacesDataTable cln = (SurfacesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new SurfacesDataTable();
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnClassification = base.Columns["Classification"];
            }
            private void InitClass() {
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnClassification = new DataColumn("Classification", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnClassification);
            }
            public SurfacesRow NewSurfacesRow() => (SurfacesRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SurfacesRow(builder);
            protected override Type GetRowType() => typeof(SurfacesRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.SurfacesRowChanged?.Invoke(this, new SurfacesRowChangeEvent((SurfacesRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.SurfacesRowChanging?.Invoke(this, new SurfacesRowChangeEvent((SurfacesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.SurfacesRowDeleted?.Invoke(this, new SurfacesRowChangeEvent((SurfacesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.SurfacesRowDeleting?.Invoke(this, new SurfacesRowChangeEvent((SurfacesRow)e.Row, e.Action));
            }
        }
        public partial class SurfacesRow : DataRow {
            private SurfacesDataTable tableSurfaces;
            internal SurfacesRow(DataRowBuilder rb) : base(rb) {
                this.tableSurfaces = (SurfacesDataTable)this.Table;
            }
            public string Name {
                get {
                    try {
                        return (string)this[this.tableSurfaces.NameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Name' in table 'Surfaces' is DBNull.", e);
                    }
                }
                set { this[this.tableSurfaces.NameColumn] = value; }
            }
            public string Classification {
                get {
                    try {
                        return (string)this[this.tableSurfaces.ClassificationColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Classification' in table 'Surfaces' is DBNull.", e);
                    }
                }
                set { this[this.tableSurfaces.ClassificationColumn] = value; }
            }
        }
        public class SurfacesRowChangeEvent : EventArgs {
            public SurfacesRowChangeEvent(SurfacesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public SurfacesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void SurfacesRowChangeEventHandler(object sender, SurfacesRowChangeEvent e);
        public partial class TopsoilMaterialsDataTable : TypedTableBase<TopsoilMaterialsRow> {
            private DataColumn columnType;
            private DataColumn columnName;
            private DataColumn columnShrinkage;
            private DataColumn columnBulkage;
            private DataColumn columnCompaction;
            public event TopsoilMaterialsRowChangeEventHandler TopsoilMaterialsRowChanging;
            public event TopsoilMaterialsRowChangeEventHandler TopsoilMaterialsRowChanged;
            public event TopsoilMaterialsRowChangeEventHandler TopsoilMaterialsRowDeleting;
            public event TopsoilMaterialsRowChangeEventHandler TopsoilMaterialsRowDeleted;
            public TopsoilMaterialsDataTable() {
                this.TableName = "TopsoilMaterials";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TopsoilMaterialsDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn TypeColumn => this.columnType;
            public DataColumn NameColumn => this.columnName;
            public DataColumn ShrinkageColumn => this.columnShrinkage;
            public DataColumn BulkageColumn => this.columnBulkage;
            public DataColumn CompactionColumn => this.columnCompaction;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TopsoilMaterialsRow this[int index] => (TopsoilMaterialsRow)this.Rows[index];
            public void AddTopsoilMaterialsRow(TopsoilMaterialsRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TopsoilMaterialsDataTable cln = (TopsoilMaterialsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TopsoilMaterialsDataTable();
            internal void InitVars() {
                this.columnType = base.Columns["Type"];
                this.columnName = base.Columns["Name"];
                this.columnShrinkage = base.Columns["Shrinkage"];
                this.columnBulkage = base.Columns["Bulkage"];
                this.columnCompaction = base.Columns["Compaction"];
            }
            private void InitClass() {
                this.columnType = new DataColumn("Type", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnShrinkage = new DataColumn("Shrinkage", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnShrinkage);
                this.columnBulkage = new DataColumn("Bulkage", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBulkage);
                this.columnCompaction = new DataColumn("Compaction", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCompaction);
            }
            public TopsoilMaterialsRow NewTopsoilMaterialsRow() => (TopsoilMaterialsRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TopsoilMaterialsRow(builder);
            protected override Type GetRowType() => typeof(TopsoilMaterialsRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TopsoilMaterialsRowChanged?.Invoke(this, new TopsoilMaterialsRowChangeEvent((TopsoilMaterialsRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TopsoilMaterialsRowChanging?.Invoke(this, new TopsoilMaterialsRowChangeEvent((TopsoilMaterialsRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TopsoilMaterialsRowDeleted?.Invoke(this, new TopsoilMaterialsRowChangeEvent((TopsoilMaterialsRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TopsoilMaterialsRowDeleting?.Invoke(this, new TopsoilMaterialsRowChangeEvent((TopsoilMaterialsRow)e.Row, e.Action));
            }
        }
        public partial class TopsoilMaterialsRow : DataRow {
            private TopsoilMaterialsDataTable tableTopsoilMaterials;
            internal TopsoilMaterialsRow(DataRowBuilder rb) : base(rb) {
                this.tableTopsoilMaterials = (TopsoilMaterialsDataTable)this.Table;
            }
            public string Type {
                get {
                    try {
                        return (string)this[this.tableTopsoilMaterials.TypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Type' in table 'TopsoilMaterials' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilMaterials.TypeColumn] = value; }
            }
            public string Name {
                get {
                    try {
                        return (string)this[this.tableTopsoilMaterials.NameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Name' in table 'TopsoilMaterials' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilMaterials.NameColumn] = value; }
            }
            public string Shrinkage {
                get {
                    try {
                        return (string)this[this.tableTopsoilMaterials.ShrinkageColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Shrinkage' in table 'TopsoilMaterials' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilMaterials.ShrinkageColumn] = value; }
            }
            public string Bulkage {
                get {
                    try {
                        return (string)this[this.tableTopsoilMaterials.BulkageColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Bulkage' in table 'TopsoilMaterials' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilMaterials.BulkageColumn] = value; }
            }
            public string Compaction {
                get {
                    try {
                        return (string)this[this.tableTopsoilMaterials.CompactionColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Compaction' in table 'TopsoilMaterials' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilMaterials.CompactionColumn] = value; }
            }
        }
        public class TopsoilMaterialsRowChangeEvent : EventArgs {
            public TopsoilMaterialsRowChangeEvent(TopsoilMaterialsRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TopsoilMaterialsRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TopsoilMaterialsRowChangeEventHandler(object sender, TopsoilMaterialsRowChangeEvent e);
        public partial class TopsoilNotesDataTable : TypedTableBase<TopsoilNotesRow> {
            private DataColumn columnNote;
            public event TopsoilNotesRowChangeEventHandler TopsoilNotesRowChanging;
            public event TopsoilNotesRowChangeEventHandler TopsoilNotesRowChanged;
            public event TopsoilNotesRowChangeEventHandler TopsoilNotesRowDeleting;
            public event TopsoilNotesRowChangeEventHandler TopsoilNotesRowDeleted;
            public TopsoilNotesDataTable() {
                this.TableName = "TopsoilNotes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TopsoilNotesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn NoteColumn => this.columnNote;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TopsoilNotesRow this[int index] => (TopsoilNotesRow)this.Rows[index];
            public void AddTopsoilNotesRow(TopsoilNotesRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TopsoilNotesDataTable cln = (TopsoilNotesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TopsoilNotesDataTable();
            internal void InitVars() {
                this.columnNote = base.Columns["Note"];
            }
            private void InitClass() {
                this.columnNote = new DataColumn("Note", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNote);
            }
            public TopsoilNotesRow NewTopsoilNotesRow() => (TopsoilNotesRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TopsoilNotesRow(builder);
            protected override Type GetRowType() => typeof(TopsoilNotesRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TopsoilNotesRowChanged?.Invoke(this, new TopsoilNotesRowChangeEvent((TopsoilNotesRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TopsoilNotesRowChanging?.Invoke(this, new TopsoilNotesRowChangeEvent((TopsoilNotesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TopsoilNotesRowDeleted?.Invoke(this, new TopsoilNotesRowChangeEvent((TopsoilNotesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TopsoilNotesRowDeleting?.Invoke(this, new TopsoilNotesRowChangeEvent((TopsoilNotesRow)e.Row, e.Action));
            }
        }
        public partial class TopsoilNotesRow : DataRow {
            private TopsoilNotesDataTable tableTopsoilNotes;
            internal TopsoilNotesRow(DataRowBuilder rb) : base(rb) {
                this.tableTopsoilNotes = (TopsoilNotesDataTable)this.Table;
            }
            public string Note {
                get {
                    try {
                        return (string)this[this.tableTopsoilNotes.NoteColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Note' in table 'TopsoilNotes' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilNotes.NoteColumn] = value; }
            }
        }
        public class TopsoilNotesRowChangeEvent : EventArgs {
            public TopsoilNotesRowChangeEvent(TopsoilNotesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TopsoilNotesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TopsoilNotesRowChangeEventHandler(object sender, TopsoilNotesRowChangeEvent e);
        public partial class TopsoilReplacementDataTable : TypedTableBase<TopsoilReplacementRow> {
            public event TopsoilReplacementRowChangeEventHandler TopsoilReplacementRowChanging;
            public event TopsoilReplacementRowChangeEventHandler TopsoilReplacementRowChanged;
            public event TopsoilReplacementRowChangeEventHandler TopsoilReplacementRowDeleting;
            public event TopsoilReplacementRowChangeEventHandler TopsoilReplacementRowDeleted;
            internal TopsoilReplacementDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn AOIColumn => this.columnAOI;
            public DataColumn NameColumn => this.columnName;
            public DataColumn AreaColumn => this.columnArea;
            public DataColumn SurfaceAreaColumn => this.columnSurfaceArea;
            public DataColumn PlanimetricAreaColumn => this.columnPlanimetricArea;
            public DataColumn ThicknessColumn => this.columnThickness;
            public DataColumn DisplayThicknessColumn => this.columnDisplayThickness;
            public DataColumn SerialNumberColumn => this.columnSerialNumber;
            /// <summary>The columns under the names the topsoil quantities give them: the existing layer (the surface's
            /// name), the planar and projected areas, the scope (the area of interest) and the thickness shown.</summary>
            public DataColumn ExistingLayerColumn => this.columnName;
            public DataColumn AreaPlanarColumn => this.columnPlanimetricArea;
            public DataColumn AreaProjectedColumn => this.columnSurfaceArea;
            public DataColumn ScopeColumn => this.columnAOI;
            public DataColumn ThicknessDisplayDetailsColumn => this.columnDisplayThickness;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TopsoilReplacementRow this[int index] => (TopsoilReplacementRow)this.Rows[index];
            public void AddTopsoilReplacementRow(TopsoilReplacementRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TopsoilReplacementDataTable cln = (TopsoilReplacementDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TopsoilReplacementDataTable();
            internal void InitVars() {
                this.columnAOI = base.Columns["AOI"];
                this.columnName = base.Columns["Name"];
                this.columnArea = base.Columns["Area"];
                this.columnSurfaceArea = base.Columns["SurfaceArea"];
                this.columnPlanimetricArea = base.Columns["PlanimetricArea"];
                this.columnThickness = base.Columns["Thickness"];
                this.columnDisplayThickness = base.Columns["DisplayThickness"];
                this.columnSerialNumber = base.Columns["SerialNumber"];
            }
            private void InitClass() {
                this.columnAOI = new DataColumn("AOI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOI);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnArea = new DataColumn("Area", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnSurfaceArea = new DataColumn("SurfaceArea", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnSurfaceArea);
                this.columnPlanimetricArea = new DataColumn("PlanimetricArea", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPlanimetricArea);
                this.columnThickness = new DataColumn("Thickness", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnThickness);
                this.columnDisplayThickness = new DataColumn("DisplayThickness", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayThickness);
                this.columnSerialNumber = new DataColumn("SerialNumber", typeof(uint), null, MappingType.Element);
                base.Columns.Add(this.columnSerialNumber);
            }
            public TopsoilReplacementRow NewTopsoilReplacementRow() => (TopsoilReplacementRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TopsoilReplacementRow(builder);
            protected override Type GetRowType() => typeof(TopsoilReplacementRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TopsoilReplacementRowChanged?.Invoke(this, new TopsoilReplacementRowChangeEvent((TopsoilReplacementRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TopsoilReplacementRowChanging?.Invoke(this, new TopsoilReplacementRowChangeEvent((TopsoilReplacementRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TopsoilReplacementRowDeleted?.Invoke(this, new TopsoilReplacementRowChangeEvent((TopsoilReplacementRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TopsoilReplacementRowDeleting?.Invoke(this, new TopsoilReplacementRowChangeEvent((TopsoilReplacementRow)e.Row, e.Action));
            }
        }
        public partial class TopsoilReplacementRow : DataRow {
            private TopsoilReplacementDataTable tableTopsoilReplacement;
            internal TopsoilReplacementRow(DataRowBuilder rb) : base(rb) {
                this.tableTopsoilReplacement = (TopsoilReplacementDataTable)this.Table;
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableTopsoilReplacement.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'TopsoilReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilReplacement.AOIColumn] = value; }
            }
            public string Name {
                get {
                    try {
                        return (string)this[this.tableTopsoilReplacement.NameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Name' in table 'TopsoilReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilReplacement.NameColumn] = value; }
            }
            public double Area {
                get {
                    try {
                        return (double)this[this.tableTopsoilReplacement.AreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Area' in table 'TopsoilReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilReplacement.AreaColumn] = value; }
            }
            public double SurfaceArea {
                get {
                    try {
                        return (double)this[this.tableTopsoilReplacement.SurfaceAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SurfaceArea' in table 'TopsoilReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilReplacement.SurfaceAreaColumn] = value; }
            }
            public bool IsSurfaceAreaNull() => this.IsNull(this.tableTopsoilReplacement.SurfaceAreaColumn);
            public double PlanimetricArea {
                get {
                    try {
                        return (double)this[this.tableTopsoilReplacement.PlanimetricAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'PlanimetricArea' in table 'TopsoilReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilReplacement.PlanimetricAreaColumn] = value; }
            }
            public bool IsPlanimetricAreaNull() => this.IsNull(this.tableTopsoilReplacement.PlanimetricAreaColumn);
            public double Thickness {
                get {
                    try {
                        return (double)this[this.tableTopsoilReplacement.ThicknessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Thickness' in table 'TopsoilReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilReplacement.ThicknessColumn] = value; }
            }
            public string DisplayThickness {
                get {
                    try {
                        return (string)this[this.tableTopsoilReplacement.DisplayThicknessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayThickness' in table 'TopsoilReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilReplacement.DisplayThicknessColumn] = value; }
            }
            public uint SerialNumber {
                get {
                    try {
                        return (uint)this[this.tableTopsoilReplacement.SerialNumberColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SerialNumber' in table 'TopsoilReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilReplacement.SerialNumberColumn] = value; }
            }
        }
        public class TopsoilReplacementRowChangeEvent : EventArgs {
            public TopsoilReplacementRowChangeEvent(TopsoilReplacementRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TopsoilReplacementRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TopsoilReplacementRowChangeEventHandler(object sender, TopsoilReplacementRowChangeEvent e);
        public partial class TopsoilStatisticsDataTable : TypedTableBase<TopsoilStatisticsRow> {
            private DataColumn columnMaterial;
            private DataColumn columnBankExcess;
            private DataColumn columnLooseWaste;
            public event TopsoilStatisticsRowChangeEventHandler TopsoilStatisticsRowChanging;
            public event TopsoilStatisticsRowChangeEventHandler TopsoilStatisticsRowChanged;
            public event TopsoilStatisticsRowChangeEventHandler TopsoilStatisticsRowDeleting;
            public event TopsoilStatisticsRowChangeEventHandler TopsoilStatisticsRowDeleted;
            public TopsoilStatisticsDataTable() {
                this.TableName = "TopsoilStatistics";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TopsoilStatisticsDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn BankExcessColumn => this.columnBankExcess;
            public DataColumn LooseWasteColumn => this.columnLooseWaste;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TopsoilStatisticsRow this[int index] => (TopsoilStatisticsRow)this.Rows[index];
            public void AddTopsoilStatisticsRow(TopsoilStatisticsRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TopsoilStatisticsDataTable cln = (TopsoilStatisticsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TopsoilStatisticsDataTable();
            internal void InitVars() {
                this.columnMaterial = base.Columns["Material"];
                this.columnBankExcess = base.Columns["BankExcess"];
                this.columnLooseWaste = base.Columns["LooseWaste"];
            }
            private void InitClass() {
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnBankExcess = new DataColumn("BankExcess", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankExcess);
                this.columnLooseWaste = new DataColumn("LooseWaste", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLooseWaste);
            }
            public TopsoilStatisticsRow NewTopsoilStatisticsRow() => (TopsoilStatisticsRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TopsoilStatisticsRow(builder);
            protected override Type GetRowType() => typeof(TopsoilStatisticsRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TopsoilStatisticsRowChanged?.Invoke(this, new TopsoilStatisticsRowChangeEvent((TopsoilStatisticsRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TopsoilStatisticsRowChanging?.Invoke(this, new TopsoilStatisticsRowChangeEvent((TopsoilStatisticsRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TopsoilStatisticsRowDeleted?.Invoke(this, new TopsoilStatisticsRowChangeEvent((TopsoilStatisticsRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TopsoilStatisticsRowDeleting?.Invoke(this, new TopsoilStatisticsRowChangeEvent((TopsoilStatisticsRow)e.Row, e.Action));
            }
        }
        public partial class TopsoilStatisticsRow : DataRow {
            private TopsoilStatisticsDataTable tableTopsoilStatistics;
            internal TopsoilStatisticsRow(DataRowBuilder rb) : base(rb) {
                this.tableTopsoilStatistics = (TopsoilStatisticsDataTable)this.Table;
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableTopsoilStatistics.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'TopsoilStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilStatistics.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableTopsoilStatistics.MaterialColumn);
            public double BankExcess {
                get {
                    try {
                        return (double)this[this.tableTopsoilStatistics.BankExcessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankExcess' in table 'TopsoilStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilStatistics.BankExcessColumn] = value; }
            }
            public double LooseWaste {
                get {
                    try {
                        return (double)this[this.tableTopsoilStatistics.LooseWasteColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LooseWaste' in table 'TopsoilStatistics' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilStatistics.LooseWasteColumn] = value; }
            }
        }
        public class TopsoilStatisticsRowChangeEvent : EventArgs {
            public TopsoilStatisticsRowChangeEvent(TopsoilStatisticsRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TopsoilStatisticsRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TopsoilStatisticsRowChangeEventHandler(object sender, TopsoilStatisticsRowChangeEvent e);
        public partial class TopsoilStrippingDataTable : TypedTableBase<TopsoilStrippingRow> {
            private DataColumn columnAOI;
            private DataColumn columnName;
            private DataColumn columnArea;
            private DataColumn columnSurfaceArea;
            private DataColumn columnPlanimetricArea;
            private DataColumn columnThickness;
            private DataColumn columnDisplayThickness;
            private DataColumn columnSerialNumber;
            public event TopsoilStrippingRowChangeEventHandler TopsoilStrippingRowChanging;
            public event TopsoilStrippingRowChangeEventHandler TopsoilStrippingRowChanged;
            public event TopsoilStrippingRowChangeEventHandler TopsoilStrippingRowDeleting;
            public event TopsoilStrippingRowChangeEventHandler TopsoilStrippingRowDeleted;
            public TopsoilStrippingDataTable() {
                this.TableName = "TopsoilStripping";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TopsoilStrippingDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn AOIColumn => this.columnAOI;
            public DataColumn NameColumn => this.columnName;
            public DataColumn AreaColumn => this.columnArea;
            public DataColumn SurfaceAreaColumn => this.columnSurfaceArea;
            public DataColumn PlanimetricAreaColumn => this.columnPlanimetricArea;
            public DataColumn ThicknessColumn => this.columnThickness;
            public DataColumn DisplayThicknessColumn => this.columnDisplayThickness;
            public DataColumn SerialNumberColumn => this.columnSerialNumber;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TopsoilStrippingRow this[int index] => (TopsoilStrippingRow)this.Rows[index];
            public void AddTopsoilStrippingRow(TopsoilStrippingRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TopsoilStrippingDataTable cln = (TopsoilStrippingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TopsoilStrippingDataTable();
            internal void InitVars() {
                this.columnAOI = base.Columns["AOI"];
                this.columnName = base.Columns["Name"];
                this.columnArea = base.Columns["Area"];
                this.columnSurfaceArea = base.Columns["SurfaceArea"];
                this.columnPlanimetricArea = base.Columns["PlanimetricArea"];
                this.columnThickness = base.Columns["Thickness"];
                this.columnDisplayThickness = base.Columns["DisplayThickness"];
                this.columnSerialNumber = base.Columns["SerialNumber"];
            }
            private void InitClass() {
                this.columnAOI = new DataColumn("AOI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOI);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnArea = new DataColumn("Area", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnSurfaceArea = new DataColumn("SurfaceArea", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnSurfaceArea);
                this.columnPlanimetricArea = new DataColumn("PlanimetricArea", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPlanimetricArea);
                this.columnThickness = new DataColumn("Thickness", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnThickness);
                this.columnDisplayThickness = new DataColumn("DisplayThickness", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayThickness);
                this.columnSerialNumber = new DataColumn("SerialNumber", typeof(uint), null, MappingType.Element);
                base.Columns.Add(this.columnSerialNumber);
            }
            public TopsoilStrippingRow NewTopsoilStrippingRow() => (TopsoilStrippingRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TopsoilStrippingRow(builder);
            protected override Type GetRowType() => typeof(TopsoilStrippingRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TopsoilStrippingRowChanged?.Invoke(this, new TopsoilStrippingRowChangeEvent((TopsoilStrippingRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TopsoilStrippingRowChanging?.Invoke(this, new TopsoilStrippingRowChangeEvent((TopsoilStrippingRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TopsoilStrippingRowDeleted?.Invoke(this, new TopsoilStrippingRowChangeEvent((TopsoilStrippingRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TopsoilStrippingRowDeleting?.Invoke(this, new TopsoilStrippingRowChangeEvent((TopsoilStrippingRow)e.Row, e.Action));
            }
        }
        public partial class TopsoilStrippingRow : DataRow {
            private TopsoilStrippingDataTable tableTopsoilStripping;
            internal TopsoilStrippingRow(DataRowBuilder rb) : base(rb) {
                this.tableTopsoilStripping = (TopsoilStrippingDataTable)this.Table;
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableTopsoilStripping.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'TopsoilStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilStripping.AOIColumn] = value; }
            }
            public string Name {
                get {
                    try {
                        return (string)this[this.tableTopsoilStripping.NameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Name' in table 'TopsoilStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilStripping.NameColumn] = value; }
            }
            public double Area {
                get {
                    try {
                        return (double)this[this.tableTopsoilStripping.AreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Area' in table 'TopsoilStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilStripping.AreaColumn] = value; }
            }
            public double SurfaceArea {
                get {
                    try {
                        return (double)this[this.tableTopsoilStripping.SurfaceAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SurfaceArea' in table 'TopsoilStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilStripping.SurfaceAreaColumn] = value; }
            }
            public bool IsSurfaceAreaNull() => this.IsNull(this.tableTopsoilStripping.SurfaceAreaColumn);
            public double PlanimetricArea {
                get {
                    try {
                        return (double)this[this.tableTopsoilStripping.PlanimetricAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'PlanimetricArea' in table 'TopsoilStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilStripping.PlanimetricAreaColumn] = value; }
            }
            public bool IsPlanimetricAreaNull() => this.IsNull(this.tableTopsoilStripping.PlanimetricAreaColumn);
            public double Thickness {
                get {
                    try {
                        return (double)this[this.tableTopsoilStripping.ThicknessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Thickness' in table 'TopsoilStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilStripping.ThicknessColumn] = value; }
            }
            public string DisplayThickness {
                get {
                    try {
                        return (string)this[this.tableTopsoilStripping.DisplayThicknessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayThickness' in table 'TopsoilStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilStripping.DisplayThicknessColumn] = value; }
            }
            public uint SerialNumber {
                get {
                    try {
                        return (uint)this[this.tableTopsoilStripping.SerialNumberColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SerialNumber' in table 'TopsoilStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilStripping.SerialNumberColumn] = value; }
            }
        }
        public class TopsoilStrippingRowChangeEvent : EventArgs {
            public TopsoilStrippingRowChangeEvent(TopsoilStrippingRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TopsoilStrippingRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TopsoilStrippingRowChangeEventHandler(object sender, TopsoilStrippingRowChangeEvent e);
        public partial class TopsoilVolumeExcessDataTable : TypedTableBase<TopsoilVolumeExcessRow> {
            private DataColumn columnName;
            private DataColumn columnMaterial;
            private DataColumn columnRichness;
            private DataColumn columnBankRequired;
            private DataColumn columnBankExcessDeficit;
            private DataColumn columnLooseWasteBorrow;
            public event TopsoilVolumeExcessRowChangeEventHandler TopsoilVolumeExcessRowChanging;
            public event TopsoilVolumeExcessRowChangeEventHandler TopsoilVolumeExcessRowChanged;
            public event TopsoilVolumeExcessRowChangeEventHandler TopsoilVolumeExcessRowDeleting;
            public event TopsoilVolumeExcessRowChangeEventHandler TopsoilVolumeExcessRowDeleted;
            public TopsoilVolumeExcessDataTable() {
                this.TableName = "TopsoilVolumeExcess";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TopsoilVolumeExcessDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn NameColumn => this.columnName;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn RichnessColumn => this.columnRichness;
            public DataColumn BankRequiredColumn => this.columnBankRequired;
            public DataColumn BankExcessDeficitColumn => this.columnBankExcessDeficit;
            public DataColumn LooseWasteBorrowColumn => this.columnLooseWasteBorrow;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TopsoilVolumeExcessRow this[int index] => (TopsoilVolumeExcessRow)this.Rows[index];
            public void AddTopsoilVolumeExcessRow(TopsoilVolumeExcessRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TopsoilVolumeExcessDataTable cln = (TopsoilVolumeExcessDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TopsoilVolumeExcessDataTable();
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnMaterial = base.Columns["Material"];
                this.columnRichness = base.Columns["Richness"];
                this.columnBankRequired = base.Columns["BankRequired"];
                this.columnBankExcessDeficit = base.Columns["BankExcessDeficit"];
                this.columnLooseWasteBorrow = base.Columns["LooseWasteBorrow"];
            }
            private void InitClass() {
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnRichness = new DataColumn("Richness", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRichness);
                this.columnBankRequired = new DataColumn("BankRequired", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankRequired);
                this.columnBankExcessDeficit = new DataColumn("BankExcessDeficit", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankExcessDeficit);
                this.columnLooseWasteBorrow = new DataColumn("LooseWasteBorrow", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLooseWasteBorrow);
            }
            public TopsoilVolumeExcessRow NewTopsoilVolumeExcessRow() => (TopsoilVolumeExcessRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TopsoilVolumeExcessRow(builder);
            protected override Type GetRowType() => typeof(TopsoilVolumeExcessRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TopsoilVolumeExcessRowChanged?.Invoke(this, new TopsoilVolumeExcessRowChangeEvent((TopsoilVolumeExcessRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TopsoilVolumeExcessRowChanging?.Invoke(this, new TopsoilVolumeExcessRowChangeEvent((TopsoilVolumeExcessRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TopsoilVolumeExcessRowDeleted?.Invoke(this, new TopsoilVolumeExcessRowChangeEvent((TopsoilVolumeExcessRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TopsoilVolumeExcessRowDeleting?.Invoke(this, new TopsoilVolumeExcessRowChangeEvent((TopsoilVolumeExcessRow)e.Row, e.Action));
            }
        }
        public partial class TopsoilVolumeExcessRow : DataRow {
            private TopsoilVolumeExcessDataTable tableTopsoilVolumeExcess;
            internal TopsoilVolumeExcessRow(DataRowBuilder rb) : base(rb) {
                this.tableTopsoilVolumeExcess = (TopsoilVolumeExcessDataTable)this.Table;
            }
            public string Name {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumeExcess.NameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Name' in table 'TopsoilVolumeExcess' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeExcess.NameColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumeExcess.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'TopsoilVolumeExcess' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeExcess.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableTopsoilVolumeExcess.MaterialColumn);
            public string Richness {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumeExcess.RichnessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Richness' in table 'TopsoilVolumeExcess' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeExcess.RichnessColumn] = value; }
            }
            public double BankRequired {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumeExcess.BankRequiredColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankRequired' in table 'TopsoilVolumeExcess' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeExcess.BankRequiredColumn] = value; }
            }
            public double BankExcessDeficit {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumeExcess.BankExcessDeficitColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankExcessDeficit' in table 'TopsoilVolumeExcess' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeExcess.BankExcessDeficitColumn] = value; }
            }
            public double LooseWasteBorrow {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumeExcess.LooseWasteBorrowColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LooseWasteBorrow' in table 'TopsoilVolumeExcess' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeExcess.LooseWasteBorrowColumn] = value; }
            }
        }
        public class TopsoilVolumeExcessRowChangeEvent : EventArgs {
            public TopsoilVolumeExcessRowChangeEvent(TopsoilVolumeExcessRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TopsoilVolumeExcessRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TopsoilVolumeExcessRowChangeEventHandler(object sender, TopsoilVolumeExcessRowChangeEvent e);
        public partial class TopsoilVolumeReplacementDataTable : TypedTableBase<TopsoilVolumeReplacementRow> {
            private DataColumn columnName;
            private DataColumn columnMaterial;
            private DataColumn columnRichness;
            private DataColumn columnBankRequired;
            private DataColumn columnBankExcessDeficit;
            private DataColumn columnLooseWasteBorrow;
            public event TopsoilVolumeReplacementRowChangeEventHandler TopsoilVolumeReplacementRowChanging;
            public event TopsoilVolumeReplacementRowChangeEventHandler TopsoilVolumeReplacementRowChanged;
            public event TopsoilVolumeReplacementRowChangeEventHandler TopsoilVolumeReplacementRowDeleting;
            public event TopsoilVolumeReplacementRowChangeEventHandler TopsoilVolumeReplacementRowDeleted;
            public TopsoilVolumeReplacementDataTable() {
                this.TableName = "TopsoilVolumeReplacement";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TopsoilVolumeReplacementDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn NameColumn => this.columnName;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn RichnessColumn => this.columnRichness;
            public DataColumn BankRequiredColumn => this.columnBankRequired;
            public DataColumn BankExcessDeficitColumn => this.columnBankExcessDeficit;
            public DataColumn LooseWasteBorrowColumn => this.columnLooseWasteBorrow;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TopsoilVolumeReplacementRow this[int index] => (TopsoilVolumeReplacementRow)this.Rows[index];
            public void AddTopsoilVolumeReplacementRow(TopsoilVolumeReplacementRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TopsoilVolumeReplacementDataTable cln = (TopsoilVolumeReplacementDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TopsoilVolumeReplacementDataTable();
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnMaterial = base.Columns["Material"];
                this.columnRichness = base.Columns["Richness"];
                this.columnBankRequired = base.Columns["BankRequired"];
                this.columnBankExcessDeficit = base.Columns["BankExcessDeficit"];
                this.columnLooseWasteBorrow = base.Columns["LooseWasteBorrow"];
            }
            private void InitClass() {
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnRichness = new DataColumn("Richness", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRichness);
                this.columnBankRequired = new DataColumn("BankRequired", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankRequired);
                this.columnBankExcessDeficit = new DataColumn("BankExcessDeficit", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankExcessDeficit);
                this.columnLooseWasteBorrow = new DataColumn("LooseWasteBorrow", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLooseWasteBorrow);
            }
            public TopsoilVolumeReplacementRow NewTopsoilVolumeReplacementRow() => (TopsoilVolumeReplacementRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TopsoilVolumeReplacementRow(builder);
            protected override Type GetRowType() => typeof(TopsoilVolumeReplacementRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TopsoilVolumeReplacementRowChanged?.Invoke(this, new TopsoilVolumeReplacementRowChangeEvent((TopsoilVolumeReplacementRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TopsoilVolumeReplacementRowChanging?.Invoke(this, new TopsoilVolumeReplacementRowChangeEvent((TopsoilVolumeReplacementRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TopsoilVolumeReplacementRowDeleted?.Invoke(this, new TopsoilVolumeReplacementRowChangeEvent((TopsoilVolumeReplacementRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TopsoilVolumeReplacementRowDeleting?.Invoke(this, new TopsoilVolumeReplacementRowChangeEvent((TopsoilVolumeReplacementRow)e.Row, e.Action));
            }
        }
        public partial class TopsoilVolumeReplacementRow : DataRow {
            private TopsoilVolumeReplacementDataTable tableTopsoilVolumeReplacement;
            internal TopsoilVolumeReplacementRow(DataRowBuilder rb) : base(rb) {
                this.tableTopsoilVolumeReplacement = (TopsoilVolumeReplacementDataTable)this.Table;
            }
            public string Name {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumeReplacement.NameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Name' in table 'TopsoilVolumeReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeReplacement.NameColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumeReplacement.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'TopsoilVolumeReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeReplacement.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableTopsoilVolumeReplacement.MaterialColumn);
            public string Richness {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumeReplacement.RichnessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Richness' in table 'TopsoilVolumeReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeReplacement.RichnessColumn] = value; }
            }
            public double BankRequired {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumeReplacement.BankRequiredColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankRequired' in table 'TopsoilVolumeReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeReplacement.BankRequiredColumn] = value; }
            }
            public double BankExcessDeficit {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumeReplacement.BankExcessDeficitColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankExcessDeficit' in table 'TopsoilVolumeReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeReplacement.BankExcessDeficitColumn] = value; }
            }
            public double LooseWasteBorrow {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumeReplacement.LooseWasteBorrowColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LooseWasteBorrow' in table 'TopsoilVolumeReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeReplacement.LooseWasteBorrowColumn] = value; }
            }
        }
        public class TopsoilVolumeReplacementRowChangeEvent : EventArgs {
            public TopsoilVolumeReplacementRowChangeEvent(TopsoilVolumeReplacementRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TopsoilVolumeReplacementRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TopsoilVolumeReplacementRowChangeEventHandler(object sender, TopsoilVolumeReplacementRowChangeEvent e);
        public partial class TopsoilVolumesPerAOIDataTable : TypedTableBase<TopsoilVolumesPerAOIRow> {
            private DataColumn columnAOI;
            private DataColumn columnBankCut;
            private DataColumn columnLooseHaulage;
            private DataColumn columnBankFillContribution;
            private DataColumn columnBankFillRequired;
            private DataColumn columnBankExcess;
            private DataColumn columnLooseWaste;
            private DataColumn columnIsDash;
            public event TopsoilVolumesPerAOIRowChangeEventHandler TopsoilVolumesPerAOIRowChanging;
            public event TopsoilVolumesPerAOIRowChangeEventHandler TopsoilVolumesPerAOIRowChanged;
            public event TopsoilVolumesPerAOIRowChangeEventHandler TopsoilVolumesPerAOIRowDeleting;
            public event TopsoilVolumesPerAOIRowChangeEventHandler TopsoilVolumesPerAOIRowDeleted;
            public TopsoilVolumesPerAOIDataTable() {
                this.TableName = "TopsoilVolumesPerAOI";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TopsoilVolumesPerAOIDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn AOIColumn => this.columnAOI;
            public DataColumn BankCutColumn => this.columnBankCut;
            public DataColumn LooseHaulageColumn => this.columnLooseHaulage;
            public DataColumn BankFillContributionColumn => this.columnBankFillContribution;
            public DataColumn BankFillRequiredColumn => this.columnBankFillRequired;
            public DataColumn BankExcessColumn => this.columnBankExcess;
            public DataColumn LooseWasteColumn => this.columnLooseWaste;
            public DataColumn IsDashColumn => this.columnIsDash;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TopsoilVolumesPerAOIRow this[int index] => (TopsoilVolumesPerAOIRow)this.Rows[index];
            public void AddTopsoilVolumesPerAOIRow(TopsoilVolumesPerAOIRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TopsoilVolumesPerAOIDataTable cln = (TopsoilVolumesPerAOIDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TopsoilVolumesPerAOIDataTable();
            internal void InitVars() {
                this.columnAOI = base.Columns["AOI"];
                this.columnBankCut = base.Columns["BankCut"];
                this.columnLooseHaulage = base.Columns["LooseHaulage"];
                this.columnBankFillContribution = base.Columns["BankFillContribution"];
                this.columnBankFillRequired = base.Columns["BankFillRequired"];
                this.columnBankExcess = base.Columns["BankExcess"];
                this.columnLooseWaste = base.Columns["LooseWaste"];
                this.columnIsDash = base.Columns["IsDash"];
            }
            private void InitClass() {
                this.columnAOI = new DataColumn("AOI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOI);
                this.columnBankCut = new DataColumn("BankCut", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankCut);
                this.columnLooseHaulage = new DataColumn("LooseHaulage", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLooseHaulage);
                this.columnBankFillContribution = new DataColumn("BankFillContribution", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankFillContribution);
                this.columnBankFillRequired = new DataColumn("BankFillRequired", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankFillRequired);
                this.columnBankExcess = new DataColumn("BankExcess", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankExcess);
                this.columnLooseWaste = new DataColumn("LooseWaste", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLooseWaste);
                this.columnIsDash = new DataColumn("IsDash", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsDash);
            }
            public TopsoilVolumesPerAOIRow NewTopsoilVolumesPerAOIRow() => (TopsoilVolumesPerAOIRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TopsoilVolumesPerAOIRow(builder);
            protected override Type GetRowType() => typeof(TopsoilVolumesPerAOIRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TopsoilVolumesPerAOIRowChanged?.Invoke(this, new TopsoilVolumesPerAOIRowChangeEvent((TopsoilVolumesPerAOIRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TopsoilVolumesPerAOIRowChanging?.Invoke(this, new TopsoilVolumesPerAOIRowChangeEvent((TopsoilVolumesPerAOIRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TopsoilVolumesPerAOIRowDeleted?.Invoke(this, new TopsoilVolumesPerAOIRowChangeEvent((TopsoilVolumesPerAOIRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TopsoilVolumesPerAOIRowDeleting?.Invoke(this, new TopsoilVolumesPerAOIRowChangeEvent((TopsoilVolumesPerAOIRow)e.Row, e.Action));
            }
        }
        public partial class TopsoilVolumesPerAOIRow : DataRow {
            private TopsoilVolumesPerAOIDataTable tableTopsoilVolumesPerAOI;
            internal TopsoilVolumesPerAOIRow(DataRowBuilder rb) : base(rb) {
                this.tableTopsoilVolumesPerAOI = (TopsoilVolumesPerAOIDataTable)this.Table;
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumesPerAOI.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'TopsoilVolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumesPerAOI.AOIColumn] = value; }
            }
            public double BankCut {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumesPerAOI.BankCutColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankCut' in table 'TopsoilVolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumesPerAOI.BankCutColumn] = value; }
            }
            public double LooseHaulage {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumesPerAOI.LooseHaulageColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LooseHaulage' in table 'TopsoilVolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumesPerAOI.LooseHaulageColumn] = value; }
            }
            public double BankFillContribution {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumesPerAOI.BankFillContributionColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankFillContribution' in table 'TopsoilVolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumesPerAOI.BankFillContributionColumn] = value; }
            }
            public double BankFillRequired {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumesPerAOI.BankFillRequiredColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankFillRequired' in table 'TopsoilVolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumesPerAOI.BankFillRequiredColumn] = value; }
            }
            public double BankExcess {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumesPerAOI.BankExcessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankExcess' in table 'TopsoilVolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumesPerAOI.BankExcessColumn] = value; }
            }
            public double LooseWaste {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumesPerAOI.LooseWasteColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LooseWaste' in table 'TopsoilVolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumesPerAOI.LooseWasteColumn] = value; }
            }
            public bool IsDash {
                get {
                    try {
                        return (bool)this[this.tableTopsoilVolumesPerAOI.IsDashColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'IsDash' in table 'TopsoilVolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumesPerAOI.IsDashColumn] = value; }
            }
        }
        public class TopsoilVolumesPerAOIRowChangeEvent : EventArgs {
            public TopsoilVolumesPerAOIRowChangeEvent(TopsoilVolumesPerAOIRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TopsoilVolumesPerAOIRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TopsoilVolumesPerAOIRowChangeEventHandler(object sender, TopsoilVolumesPerAOIRowChangeEvent e);
        public partial class TopsoilVolumeStrippingDataTable : TypedTableBase<TopsoilVolumeStrippingRow> {
            private DataColumn columnName;
            private DataColumn columnMaterial;
            private DataColumn columnRichness;
            private DataColumn columnBankAvailable;
            private DataColumn columnLoose;
            private DataColumn columnBankContribution;
            public event TopsoilVolumeStrippingRowChangeEventHandler TopsoilVolumeStrippingRowChanging;
            private TopsoilVolumeStrippingRowChangeEventHandler qo;
            private TopsoilVolumeStrippingRowChangeEventHandler qp;
            private TopsoilVolumeStrippingRowChangeEventHandler qq;
            private TopsoilVolumeStrippingRowChangeEventHandler qr;
            public TopsoilVolumeStrippingDataTable() {
                this.TableName = "TopsoilVolumeStripping";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TopsoilVolumeStrippingDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn NameColumn => this.columnName;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn RichnessColumn => this.columnRichness;
            public DataColumn BankAvailableColumn => this.columnBankAvailable;
            public DataColumn LooseColumn => this.columnLoose;
            public DataColumn BankContributionColumn => this.columnBankContribution;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TopsoilVolumeStrippingRow this[int index] => (TopsoilVolumeStrippingRow)this.Rows[index];
        }
        public partial class TopsoilVolumeStrippingRow : DataRow {
            private TopsoilVolumeStrippingDataTable tableTopsoilVolumeStripping;
            internal TopsoilVolumeStrippingRow(DataRowBuilder rb) : base(rb) {
                this.tableTopsoilVolumeStripping = (TopsoilVolumeStrippingDataTable)this.Table;
            }
            public string Name {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumeStripping.NameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Name' in table 'TopsoilVolumeStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeStripping.NameColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumeStripping.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'TopsoilVolumeStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeStripping.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableTopsoilVolumeStripping.MaterialColumn);
            public string Richness {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumeStripping.RichnessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Richness' in table 'TopsoilVolumeStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeStripping.RichnessColumn] = value; }
            }
            public double BankAvailable {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumeStripping.BankAvailableColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankAvailable' in table 'TopsoilVolumeStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeStripping.BankAvailableColumn] = value; }
            }
            public double Loose {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumeStripping.LooseColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Loose' in table 'TopsoilVolumeStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeStripping.LooseColumn] = value; }
            }
            public double BankContribution {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumeStripping.BankContributionColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankContribution' in table 'TopsoilVolumeStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeStripping.BankContributionColumn] = value; }
            }
        }
        public class TopsoilVolumeStrippingRowChangeEvent : EventArgs {
            public TopsoilVolumeStrippingRowChangeEvent(TopsoilVolumeStrippingRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TopsoilVolumeStrippingRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TopsoilVolumeStrippingRowChangeEventHandler(object sender, TopsoilVolumeStrippingRowChangeEvent e);
        public partial class TopsoilVolumeSummaryDataTable : TypedTableBase<TopsoilVolumeSummaryRow> {
            private DataColumn columnName;
            private DataColumn columnLooseDensity;
            private DataColumn columnMaterial;
            private DataColumn columnRichness;
            private DataColumn columnStripped;
            private DataColumn columnBorrowed;
            private DataColumn columnWasted;
            public event TopsoilVolumeSummaryRowChangeEventHandler TopsoilVolumeSummaryRowChanging;
            public event TopsoilVolumeSummaryRowChangeEventHandler TopsoilVolumeSummaryRowChanged;
            public event TopsoilVolumeSummaryRowChangeEventHandler TopsoilVolumeSummaryRowDeleting;
            public event TopsoilVolumeSummaryRowChangeEventHandler TopsoilVolumeSummaryRowDeleted;
            public TopsoilVolumeSummaryDataTable() {
                this.TableName = "TopsoilVolumeSummary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TopsoilVolumeSummaryDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn NameColumn => this.columnName;
            public DataColumn LooseDensityColumn => this.columnLooseDensity;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn RichnessColumn => this.columnRichness;
            public DataColumn StrippedColumn => this.columnStripped;
            public DataColumn BorrowedColumn => this.columnBorrowed;
            public DataColumn WastedColumn => this.columnWasted;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TopsoilVolumeSummaryRow this[int index] => (TopsoilVolumeSummaryRow)this.Rows[index];
            public void AddTopsoilVolumeSummaryRow(TopsoilVolumeSummaryRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TopsoilVolumeSummaryDataTable cln = (TopsoilVolumeSummaryDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TopsoilVolumeSummaryDataTable();
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnLooseDensity = base.Columns["LooseDensity"];
                this.columnMaterial = base.Columns["Material"];
                this.columnRichness = base.Columns["Richness"];
                this.columnStripped = base.Columns["Stripped"];
                this.columnBorrowed = base.Columns["Borrowed"];
                this.columnWasted = base.Columns["Wasted"];
            }
            private void InitClass() {
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnLooseDensity = new DataColumn("LooseDensity", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLooseDensity);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnRichness = new DataColumn("Richness", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRichness);
                this.columnStripped = new DataColumn("Stripped", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnStripped);
                this.columnBorrowed = new DataColumn("Borrowed", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBorrowed);
                this.columnWasted = new DataColumn("Wasted", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnWasted);
            }
            public TopsoilVolumeSummaryRow NewTopsoilVolumeSummaryRow() => (TopsoilVolumeSummaryRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TopsoilVolumeSummaryRow(builder);
            protected override Type GetRowType() => typeof(TopsoilVolumeSummaryRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TopsoilVolumeSummaryRowChanged?.Invoke(this, new TopsoilVolumeSummaryRowChangeEvent((TopsoilVolumeSummaryRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TopsoilVolumeSummaryRowChanging?.Invoke(this, new TopsoilVolumeSummaryRowChangeEvent((TopsoilVolumeSummaryRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TopsoilVolumeSummaryRowDeleted?.Invoke(this, new TopsoilVolumeSummaryRowChangeEvent((TopsoilVolumeSummaryRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TopsoilVolumeSummaryRowDeleting?.Invoke(this, new TopsoilVolumeSummaryRowChangeEvent((TopsoilVolumeSummaryRow)e.Row, e.Action));
            }
        }
        public partial class TopsoilVolumeSummaryRow : DataRow {
            private TopsoilVolumeSummaryDataTable tableTopsoilVolumeSummary;
            internal TopsoilVolumeSummaryRow(DataRowBuilder rb) : base(rb) {
                this.tableTopsoilVolumeSummary = (TopsoilVolumeSummaryDataTable)this.Table;
            }
            public string Name {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumeSummary.NameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Name' in table 'TopsoilVolumeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeSummary.NameColumn] = value; }
            }
            public bool LooseDensity {
                get {
                    try {
                        return (bool)this[this.tableTopsoilVolumeSummary.LooseDensityColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LooseDensity' in table 'TopsoilVolumeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeSummary.LooseDensityColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumeSummary.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'TopsoilVolumeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeSummary.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableTopsoilVolumeSummary.MaterialColumn);
            public string Richness {
                get {
                    try {
                        return (string)this[this.tableTopsoilVolumeSummary.RichnessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Richness' in table 'TopsoilVolumeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeSummary.RichnessColumn] = value; }
            }
            public double Stripped {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumeSummary.StrippedColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Stripped' in table 'TopsoilVolumeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeSummary.StrippedColumn] = value; }
            }
            public double Borrowed {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumeSummary.BorrowedColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Borrowed' in table 'TopsoilVolumeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeSummary.BorrowedColumn] = value; }
            }
            public double Wasted {
                get {
                    try {
                        return (double)this[this.tableTopsoilVolumeSummary.WastedColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Wasted' in table 'TopsoilVolumeSummary' is DBNull.", e);
                    }
                }
                set { this[this.tableTopsoilVolumeSummary.WastedColumn] = value; }
            }
        }
        public class TopsoilVolumeSummaryRowChangeEvent : EventArgs {
            public TopsoilVolumeSummaryRowChangeEvent(TopsoilVolumeSummaryRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TopsoilVolumeSummaryRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TopsoilVolumeSummaryRowChangeEventHandler(object sender, TopsoilVolumeSummaryRowChangeEvent e);
        public partial class TotalDesignAreaQuantitiesDataTable : TypedTableBase<TotalDesignAreaQuantitiesRow> {
            private DataColumn columnMaterialType;
            private DataColumn columnArea;
            private DataColumn columnVolume;
            private DataColumn columnSupplementalAmount;
            private DataColumn columnPrice;
            private DataColumn columnAreaType;
            private DataColumn columnUserCategory;
            private DataColumn columnSupCFactor;
            private DataColumn columnLayerCategory;
            private DataColumn columnLayerIndex;
            private DataColumn columnDisplayArea;
            private DataColumn columnImprovement;
            private DataColumn columnMaterial;
            private DataColumn columnSurfaceAreaFlag;
            private DataColumn columnIsMaterial;
            private DataColumn columnDisplayThickness;
            private DataColumn columnVolumeType;
            private DataColumn columnDisplayVolume;
            private DataColumn columnSupplementalUnit;
            private DataColumn columnUnitPrice;
            public event TotalDesignAreaQuantitiesRowChangeEventHandler TotalDesignAreaQuantitiesRowChanging;
            public event TotalDesignAreaQuantitiesRowChangeEventHandler TotalDesignAreaQuantitiesRowChanged;
            public event TotalDesignAreaQuantitiesRowChangeEventHandler TotalDesignAreaQuantitiesRowDeleting;
            public event TotalDesignAreaQuantitiesRowChangeEventHandler TotalDesignAreaQuantitiesRowDeleted;
            public TotalDesignAreaQuantitiesDataTable() {
                this.TableName = "TotalDesignAreaQuantities";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TotalDesignAreaQuantitiesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn MaterialTypeColumn => this.columnMaterialType;
            public DataColumn AreaColumn => this.columnArea;
            public DataColumn VolumeColumn => this.columnVolume;
            public DataColumn SupplementalAmountColumn => this.columnSupplementalAmount;
            public DataColumn PriceColumn => this.columnPrice;
            public DataColumn AreaTypeColumn => this.columnAreaType;
            public DataColumn UserCategoryColumn => this.columnUserCategory;
            public DataColumn SupCFactorColumn => this.columnSupCFactor;
            public DataColumn LayerCategoryColumn => this.columnLayerCategory;
            public DataColumn LayerIndexColumn => this.columnLayerIndex;
            public DataColumn DisplayAreaColumn => this.columnDisplayArea;
            public DataColumn ImprovementColumn => this.columnImprovement;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn SurfaceAreaFlagColumn => this.columnSurfaceAreaFlag;
            public DataColumn IsMaterialColumn => this.columnIsMaterial;
            public DataColumn DisplayThicknessColumn => this.columnDisplayThickness;
            public DataColumn VolumeTypeColumn => this.columnVolumeType;
            public DataColumn DisplayVolumeColumn => this.columnDisplayVolume;
            public DataColumn SupplementalUnitColumn => this.columnSupplementalUnit;
            public DataColumn UnitPriceColumn => this.columnUnitPrice;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TotalDesignAreaQuantitiesRow this[int index] => (TotalDesignAreaQuantitiesRow)this.Rows[index];
            public void AddTotalDesignAreaQuantitiesRow(TotalDesignAreaQuantitiesRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TotalDesignAreaQuantitiesDataTable cln = (TotalDesignAreaQuantitiesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TotalDesignAreaQuantitiesDataTable();
            internal void InitVars() {
                this.columnMaterialType = base.Columns["MaterialType"];
                this.columnArea = base.Columns["Area"];
                this.columnVolume = base.Columns["Volume"];
                this.columnSupplementalAmount = base.Columns["SupplementalAmount"];
                this.columnPrice = base.Columns["Price"];
                this.columnAreaType = base.Columns["AreaType"];
                this.columnUserCategory = base.Columns["UserCategory"];
                this.columnSupCFactor = base.Columns["SupCFactor"];
                this.columnLayerCategory = base.Columns["LayerCategory"];
                this.columnLayerIndex = base.Columns["LayerIndex"];
                this.columnDisplayArea = base.Columns["DisplayArea"];
                this.columnImprovement = base.Columns["Improvement"];
                this.columnMaterial = base.Columns["Material"];
                this.columnSurfaceAreaFlag = base.Columns["SurfaceAreaFlag"];
                this.columnIsMaterial = base.Columns["IsMaterial"];
                this.columnDisplayThickness = base.Columns["DisplayThickness"];
                this.columnVolumeType = base.Columns["VolumeType"];
                this.columnDisplayVolume = base.Columns["DisplayVolume"];
                this.columnSupplementalUnit = base.Columns["SupplementalUnit"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
            }
            private void InitClass() {
                this.columnMaterialType = new DataColumn("MaterialType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMaterialType);
                this.columnArea = new DataColumn("Area", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnVolume = new DataColumn("Volume", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnVolume);
                this.columnSupplementalAmount = new DataColumn("SupplementalAmount", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnSupplementalAmount);
                this.columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnAreaType = new DataColumn("AreaType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAreaType);
                this.columnUserCategory = new DataColumn("UserCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserCategory);
                this.columnSupCFactor = new DataColumn("SupCFactor", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSupCFactor);
                this.columnLayerCategory = new DataColumn("LayerCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLayerCategory);
                this.columnLayerIndex = new DataColumn("LayerIndex", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLayerIndex);
                this.columnDisplayArea = new DataColumn("DisplayArea", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayArea);
                this.columnImprovement = new DataColumn("Improvement", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnImprovement);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnSurfaceAreaFlag = new DataColumn("SurfaceAreaFlag", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSurfaceAreaFlag);
                this.columnIsMaterial = new DataColumn("IsMaterial", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsMaterial);
                this.columnDisplayThickness = new DataColumn("DisplayThickness", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayThickness);
                this.columnVolumeType = new DataColumn("VolumeType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVolumeType);
                this.columnDisplayVolume = new DataColumn("DisplayVolume", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayVolume);
                this.columnSupplementalUnit = new DataColumn("SupplementalUnit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSupplementalUnit);
                this.columnUnitPrice = new DataColumn("UnitPrice", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUnitPrice);
            }
            public TotalDesignAreaQuantitiesRow NewTotalDesignAreaQuantitiesRow() => (TotalDesignAreaQuantitiesRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TotalDesignAreaQuantitiesRow(builder);
            protected override Type GetRowType() => typeof(TotalDesignAreaQuantitiesRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TotalDesignAreaQuantitiesRowChanged?.Invoke(this, new TotalDesignAreaQuantitiesRowChangeEvent((TotalDesignAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TotalDesignAreaQuantitiesRowChanging?.Invoke(this, new TotalDesignAreaQuantitiesRowChangeEvent((TotalDesignAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TotalDesignAreaQuantitiesRowDeleted?.Invoke(this, new TotalDesignAreaQuantitiesRowChangeEvent((TotalDesignAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TotalDesignAreaQuantitiesRowDeleting?.Invoke(this, new TotalDesignAreaQuantitiesRowChangeEvent((TotalDesignAreaQuantitiesRow)e.Row, e.Action));
            }
        }
        public partial class TotalDesignAreaQuantitiesRow : DataRow {
            private TotalDesignAreaQuantitiesDataTable tableTotalDesignAreaQuantities;
            internal TotalDesignAreaQuantitiesRow(DataRowBuilder rb) : base(rb) {
                this.tableTotalDesignAreaQuantities = (TotalDesignAreaQuantitiesDataTable)this.Table;
            }
            public int MaterialType {
                get {
                    try {
                        return (int)this[this.tableTotalDesignAreaQuantities.MaterialTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'MaterialType' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.MaterialTypeColumn] = value; }
            }
            public double Area {
                get {
                    try {
                        return (double)this[this.tableTotalDesignAreaQuantities.AreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Area' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.AreaColumn] = value; }
            }
            public double Volume {
                get {
                    try {
                        return (double)this[this.tableTotalDesignAreaQuantities.VolumeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Volume' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.VolumeColumn] = value; }
            }
            public double SupplementalAmount {
                get {
                    try {
                        return (double)this[this.tableTotalDesignAreaQuantities.SupplementalAmountColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupplementalAmount' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.SupplementalAmountColumn] = value; }
            }
            public double Price {
                get {
                    try {
                        return (double)this[this.tableTotalDesignAreaQuantities.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.PriceColumn] = value; }
            }
            public int AreaType {
                get {
                    try {
                        return (int)this[this.tableTotalDesignAreaQuantities.AreaTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AreaType' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.AreaTypeColumn] = value; }
            }
            public string SupCFactor {
                get {
                    try {
                        return (string)this[this.tableTotalDesignAreaQuantities.SupCFactorColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupCFactor' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.SupCFactorColumn] = value; }
            }
            public string UserCategory {
                get {
                    try {
                        return (string)this[this.tableTotalDesignAreaQuantities.UserCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UserCategory' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.UserCategoryColumn] = value; }
            }
            public string LayerCategory {
                get {
                    try {
                        return (string)this[this.tableTotalDesignAreaQuantities.LayerCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LayerCategory' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.LayerCategoryColumn] = value; }
            }
            public int LayerIndex {
                get {
                    try {
                        return (int)this[this.tableTotalDesignAreaQuantities.LayerIndexColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LayerIndex' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.LayerIndexColumn] = value; }
            }
            public string DisplayArea {
                get {
                    try {
                        return (string)this[this.tableTotalDesignAreaQuantities.DisplayAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayArea' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.DisplayAreaColumn] = value; }
            }
            public string Improvement {
                get {
                    try {
                        return (string)this[this.tableTotalDesignAreaQuantities.ImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Improvement' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.ImprovementColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableTotalDesignAreaQuantities.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableTotalDesignAreaQuantities.MaterialColumn);
            public bool SurfaceAreaFlag {
                get {
                    try {
                        return (bool)this[this.tableTotalDesignAreaQuantities.SurfaceAreaFlagColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SurfaceAreaFlag' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.SurfaceAreaFlagColumn] = value; }
            }
            public bool IsMaterial {
                get {
                    try {
                        return (bool)this[this.tableTotalDesignAreaQuantities.IsMaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'IsMaterial' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.IsMaterialColumn] = value; }
            }
            public string DisplayThickness {
                get {
                    try {
                        return (string)this[this.tableTotalDesignAreaQuantities.DisplayThicknessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayThickness' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.DisplayThicknessColumn] = value; }
            }
            public int VolumeType {
                get {
                    try {
                        return (int)this[this.tableTotalDesignAreaQuantities.VolumeTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'VolumeType' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.VolumeTypeColumn] = value; }
            }
            public string DisplayVolume {
                get {
                    try {
                        return (string)this[this.tableTotalDesignAreaQuantities.DisplayVolumeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayVolume' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.DisplayVolumeColumn] = value; }
            }
            public string SupplementalUnit {
                get {
                    try {
                        return (string)this[this.tableTotalDesignAreaQuantities.SupplementalUnitColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupplementalUnit' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.SupplementalUnitColumn] = value; }
            }
            public string UnitPrice {
                get {
                    try {
                        return (string)this[this.tableTotalDesignAreaQuantities.UnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'TotalDesignAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignAreaQuantities.UnitPriceColumn] = value; }
            }
        }
        public class TotalDesignAreaQuantitiesRowChangeEvent : EventArgs {
            public TotalDesignAreaQuantitiesRowChangeEvent(TotalDesignAreaQuantitiesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TotalDesignAreaQuantitiesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TotalDesignAreaQuantitiesRowChangeEventHandler(object sender, TotalDesignAreaQuantitiesRowChangeEvent e);
        public partial class TotalDesignCountQuantitiesDataTable : TypedTableBase<TotalDesignCountQuantitiesRow> {
            private DataColumn columnUserCategory;
            private DataColumn columnImprovement;
            private DataColumn columnLayerCategory;
            private DataColumn columnUnitPrice;
            private DataColumn columnPrice;
            private DataColumn columnCount;
            public event TotalDesignCountQuantitiesRowChangeEventHandler TotalDesignCountQuantitiesRowChanging;
            public event TotalDesignCountQuantitiesRowChangeEventHandler TotalDesignCountQuantitiesRowChanged;
            public event TotalDesignCountQuantitiesRowChangeEventHandler TotalDesignCountQuantitiesRowDeleting;
            public event TotalDesignCountQuantitiesRowChangeEventHandler TotalDesignCountQuantitiesRowDeleted;
            public TotalDesignCountQuantitiesDataTable() {
                this.TableName = "TotalDesignCountQuantities";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TotalDesignCountQuantitiesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn UserCategoryColumn => this.columnUserCategory;
            public DataColumn ImprovementColumn => this.columnImprovement;
            public DataColumn LayerCategoryColumn => this.columnLayerCategory;
            public DataColumn UnitPriceColumn => this.columnUnitPrice;
            public DataColumn PriceColumn => this.columnPrice;
            public DataColumn CountColumn => this.columnCount;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TotalDesignCountQuantitiesRow this[int index] => (TotalDesignCountQuantitiesRow)this.Rows[index];
            public void AddTotalDesignCountQuantitiesRow(TotalDesignCountQuantitiesRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TotalDesignCountQuantitiesDataTable cln = (TotalDesignCountQuantitiesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TotalDesignCountQuantitiesDataTable();
            internal void InitVars() {
                this.columnUserCategory = base.Columns["UserCategory"];
                this.columnImprovement = base.Columns["Improvement"];
                this.columnLayerCategory = base.Columns["LayerCategory"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
                this.columnPrice = base.Columns["Price"];
                this.columnCount = base.Columns["Count"];
            }
            private void InitClass() {
                this.columnUserCategory = new DataColumn("UserCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserCategory);
                this.columnImprovement = new DataColumn("Improvement", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnImprovement);
                this.columnLayerCategory = new DataColumn("LayerCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLayerCategory);
                this.columnUnitPrice = new DataColumn("UnitPrice", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnUnitPrice);
                this.columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnCount = new DataColumn("Count", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCount);
            }
            public TotalDesignCountQuantitiesRow NewTotalDesignCountQuantitiesRow() => (TotalDesignCountQuantitiesRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TotalDesignCountQuantitiesRow(builder);
            protected override Type GetRowType() => typeof(TotalDesignCountQuantitiesRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TotalDesignCountQuantitiesRowChanged?.Invoke(this, new TotalDesignCountQuantitiesRowChangeEvent((TotalDesignCountQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TotalDesignCountQuantitiesRowChanging?.Invoke(this, new TotalDesignCountQuantitiesRowChangeEvent((TotalDesignCountQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TotalDesignCountQuantitiesRowDeleted?.Invoke(this, new TotalDesignCountQuantitiesRowChangeEvent((TotalDesignCountQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TotalDesignCountQuantitiesRowDeleting?.Invoke(this, new TotalDesignCountQuantitiesRowChangeEvent((TotalDesignCountQuantitiesRow)e.Row, e.Action));
            }
        }
        public partial class TotalDesignCountQuantitiesRow : DataRow {
            private TotalDesignCountQuantitiesDataTable tableTotalDesignCountQuantities;
            internal TotalDesignCountQuantitiesRow(DataRowBuilder rb) : base(rb) {
                this.tableTotalDesignCountQuantities = (TotalDesignCountQuantitiesDataTable)this.Table;
            }
            public string UserCategory {
                get {
                    try {
                        return (string)this[this.tableTotalDesignCountQuantities.UserCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UserCategory' in table 'TotalDesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignCountQuantities.UserCategoryColumn] = value; }
            }
            public string Improvement {
                get {
                    try {
                        return (string)this[this.tableTotalDesignCountQuantities.ImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Improvement' in table 'TotalDesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignCountQuantities.ImprovementColumn] = value; }
            }
            public string LayerCategory {
                get {
                    try {
                        return (string)this[this.tableTotalDesignCountQuantities.LayerCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LayerCategory' in table 'TotalDesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignCountQuantities.LayerCategoryColumn] = value; }
            }
            public double UnitPrice {
                get {
                    try {
                        return (double)this[this.tableTotalDesignCountQuantities.UnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'TotalDesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignCountQuantities.UnitPriceColumn] = value; }
            }
            public double Price {
                get {
                    try {
                        return (double)this[this.tableTotalDesignCountQuantities.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'TotalDesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignCountQuantities.PriceColumn] = value; }
            }
            public int Count {
                get {
                    try {
                        return (int)this[this.tableTotalDesignCountQuantities.CountColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Count' in table 'TotalDesignCountQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignCountQuantities.CountColumn] = value; }
            }
        }
        public class TotalDesignCountQuantitiesRowChangeEvent : EventArgs {
            public TotalDesignCountQuantitiesRowChangeEvent(TotalDesignCountQuantitiesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TotalDesignCountQuantitiesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TotalDesignCountQuantitiesRowChangeEventHandler(object sender, TotalDesignCountQuantitiesRowChangeEvent e);
        public partial class TotalDesignLengthQuantitiesDataTable : TypedTableBase<TotalDesignLengthQuantitiesRow> {
            private DataColumn columnLength;
            private DataColumn columnPrice;
            private DataColumn columnSupplementalAmount;
            private DataColumn columnUserCategory;
            private DataColumn columnMaterial;
            private DataColumn columnSupCFactor;
            private DataColumn columnUnitPrice;
            private DataColumn columnLengthType;
            private DataColumn columnSupplementalUnit;
            private DataColumn columnImprovement;
            private DataColumn columnIsMaterial;
            private DataColumn columnLayerCategory;
            private DataColumn columnDisplayLength;
            private DataColumn columnSlopeLengthFlag;
            private TotalDesignLengthQuantitiesRowChangeEventHandler ou;
            private TotalDesignLengthQuantitiesRowChangeEventHandler ov;
            private TotalDesignLengthQuantitiesRowChangeEventHandler ow;
            private TotalDesignLengthQuantitiesRowChangeEventHandler ox;
            public TotalDesignLengthQuantitiesDataTable() {
                this.TableName = "TotalDesignLengthQuantities";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TotalDesignLengthQuantitiesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn LengthColumn => this.columnLength;
            public DataColumn PriceColumn => this.columnPrice;
            public DataColumn SupplementalAmountColumn => this.columnSupplementalAmount;
            public DataColumn UserCategoryColumn => this.columnUserCategory;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn SupCFactorColumn => this.columnSupCFactor;
            public DataColumn UnitPriceColumn => this.columnUnitPrice;
            public DataColumn LengthTypeColumn => this.columnLengthType;
            public DataColumn SupplementalUnitColumn => this.columnSupplementalUnit;
            public DataColumn ImprovementColumn => this.columnImprovement;
            public DataColumn IsMaterialColumn => this.columnIsMaterial;
            public DataColumn LayerCategoryColumn => this.columnLayerCategory;
            public DataColumn DisplayLengthColumn => this.columnDisplayLength;
            public DataColumn SlopeLengthFlagColumn => this.columnSlopeLengthFlag;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TotalDesignLengthQuantitiesRow this[int index] => (TotalDesignLengthQuantitiesRow)this.Rows[index];
            private void InitClass() {
                this.columnLength = new DataColumn("Length", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLength);
                this.columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnSupplementalAmount = new DataColumn("SupplementalAmount", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnSupplementalAmount);
                this.columnUserCategory = new DataColumn("UserCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserCategory);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnSupCFactor = new DataColumn("SupCFactor", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSupCFactor);
                this.columnUnitPrice = new DataColumn("UnitPrice", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUnitPrice);
                this.columnLengthType = new DataColumn("LengthType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLengthType);
                this.columnSupplementalUnit = new DataColumn("SupplementalUnit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSupplementalUnit);
                this.columnImprovement = new DataColumn("Improvement", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnImprovement);
                this.columnIsMaterial = new DataColumn("IsMaterial", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsMaterial);
                this.columnLayerCategory = new DataColumn("LayerCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLayerCategory);
                this.columnDisplayLength = new DataColumn("DisplayLength", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayLength);
                this.columnSlopeLengthFlag = new DataColumn("SlopeLengthFlag", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSlopeLengthFlag);
            }
            public TotalDesignLengthQuantitiesRow NewTotalDesignLengthQuantitiesRow() => (TotalDesignLengthQuantitiesRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TotalDesignLengthQuantitiesRow(builder);
            protected override Type GetRowType() => typeof(TotalDesignLengthQuantitiesRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.ov?.Invoke(this, new TotalDesignLengthQuantitiesRowChangeEvent((TotalDesignLengthQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.ou?.Invoke(this, new TotalDesignLengthQuantitiesRowChangeEvent((TotalDesignLengthQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.ox?.Invoke(this, new TotalDesignLengthQuantitiesRowChangeEvent((TotalDesignLengthQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.ow?.Invoke(this, new TotalDesignLengthQuantitiesRowChangeEvent((TotalDesignLengthQuantitiesRow)e.Row, e.Action));
            }
        }
        public partial class TotalDesignLengthQuantitiesRow : DataRow {
            private TotalDesignLengthQuantitiesDataTable tableTotalDesignLengthQuantities;
            internal TotalDesignLengthQuantitiesRow(DataRowBuilder rb) : base(rb) {
                this.tableTotalDesignLengthQuantities = (TotalDesignLengthQuantitiesDataTable)this.Table;
            }
            public double Length {
                get {
                    try {
                        return (double)this[this.tableTotalDesignLengthQuantities.LengthColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Length' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.LengthColumn] = value; }
            }
            public bool IsLengthNull() => this.IsNull(this.tableTotalDesignLengthQuantities.LengthColumn);
            public double Price {
                get {
                    try {
                        return (double)this[this.tableTotalDesignLengthQuantities.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.PriceColumn] = value; }
            }
            public double SupplementalAmount {
                get {
                    try {
                        return (double)this[this.tableTotalDesignLengthQuantities.SupplementalAmountColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupplementalAmount' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.SupplementalAmountColumn] = value; }
            }
            public string UserCategory {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthQuantities.UserCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UserCategory' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.UserCategoryColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthQuantities.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableTotalDesignLengthQuantities.MaterialColumn);
            public string SupCFactor {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthQuantities.SupCFactorColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupCFactor' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.SupCFactorColumn] = value; }
            }
            public string UnitPrice {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthQuantities.UnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.UnitPriceColumn] = value; }
            }
            public int LengthType {
                get {
                    try {
                        return (int)this[this.tableTotalDesignLengthQuantities.LengthTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LengthType' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.LengthTypeColumn] = value; }
            }
            public string SupplementalUnit {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthQuantities.SupplementalUnitColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupplementalUnit' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.SupplementalUnitColumn] = value; }
            }
            public string Improvement {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthQuantities.ImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Improvement' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.ImprovementColumn] = value; }
            }
            public bool IsMaterial {
                get {
                    try {
                        return (bool)this[this.tableTotalDesignLengthQuantities.IsMaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'IsMaterial' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.IsMaterialColumn] = value; }
            }
            public string LayerCategory {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthQuantities.LayerCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LayerCategory' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.LayerCategoryColumn] = value; }
            }
            public string DisplayLength {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthQuantities.DisplayLengthColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayLength' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.DisplayLengthColumn] = value; }
            }
            public bool SlopeLengthFlag {
                get {
                    try {
                        return (bool)this[this.tableTotalDesignLengthQuantities.SlopeLengthFlagColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SlopeLengthFlag' in table 'TotalDesignLengthQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthQuantities.SlopeLengthFlagColumn] = value; }
            }
        }
        public class TotalDesignLengthQuantitiesRowChangeEvent : EventArgs {
            public TotalDesignLengthQuantitiesRowChangeEvent(TotalDesignLengthQuantitiesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TotalDesignLengthQuantitiesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TotalDesignLengthQuantitiesRowChangeEventHandler(object sender, TotalDesignLengthQuantitiesRowChangeEvent e);
        public partial class TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable : TypedTableBase<TotalDesignLengthWithCrossSectionalAreaQuantitiesRow> {
            private DataColumn columnUserCategory;
            private DataColumn columnImprovement;
            private DataColumn columnMaterial;
            private DataColumn columnIsMaterial;
            private DataColumn columnLayerCategory;
            private DataColumn columnSlopeLengthFlag;
            private DataColumn columnDisplayLength;
            private DataColumn columnDisplayArea;
            private DataColumn columnVolume;
            private DataColumn columnVolumeType;
            private DataColumn columnDisplayVolume;
            private DataColumn columnUnitPrice;
            private DataColumn columnPrice;
            private DataColumn columnSupplementalAmount;
            private DataColumn columnSupCFactor;
            private DataColumn columnSupplementalUnit;
            private TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler oy;
            private TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler oz;
            private TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler pa;
            private TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler pb;
            public TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable() {
                this.TableName = "TotalDesignLengthWithCrossSectionalAreaQuantities";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn UserCategoryColumn => this.columnUserCategory;
            public DataColumn ImprovementColumn => this.columnImprovement;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn IsMaterialColumn => this.columnIsMaterial;
            public DataColumn LayerCategoryColumn => this.columnLayerCategory;
            public DataColumn SlopeLengthFlagColumn => this.columnSlopeLengthFlag;
            public DataColumn DisplayLengthColumn => this.columnDisplayLength;
            public DataColumn DisplayAreaColumn => this.columnDisplayArea;
            public DataColumn VolumeColumn => this.columnVolume;
            public DataColumn VolumeTypeColumn => this.columnVolumeType;
            public DataColumn DisplayVolumeColumn => this.columnDisplayVolume;
            public DataColumn UnitPriceColumn => this.columnUnitPrice;
            public DataColumn PriceColumn => this.columnPrice;
            public DataColumn SupplementalAmountColumn => this.columnSupplementalAmount;
            public DataColumn SupCFactorColumn => this.columnSupCFactor;
            public DataColumn SupplementalUnitColumn => this.columnSupplementalUnit;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TotalDesignLengthWithCrossSectionalAreaQuantitiesRow this[int index] => (TotalDesignLengthWithCrossSectionalAreaQuantitiesRow)this.Rows[index];
            private void InitClass() {
                this.columnUserCategory = new DataColumn("UserCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserCategory);
                this.columnImprovement = new DataColumn("Improvement", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnImprovement);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnIsMaterial = new DataColumn("IsMaterial", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsMaterial);
                this.columnLayerCategory = new DataColumn("LayerCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLayerCategory);
                this.columnSlopeLengthFlag = new DataColumn("SlopeLengthFlag", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSlopeLengthFlag);
                this.columnDisplayLength = new DataColumn("DisplayLength", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayLength);
                this.columnDisplayArea = new DataColumn("DisplayArea", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayArea);
                this.columnVolume = new DataColumn("Volume", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnVolume);
                this.columnVolumeType = new DataColumn("VolumeType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVolumeType);
                this.columnDisplayVolume = new DataColumn("DisplayVolume", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayVolume);
                this.columnUnitPrice = new DataColumn("UnitPrice", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUnitPrice);
                this.columnPrice = new DataColumn("Price", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnSupplementalAmount = new DataColumn("SupplementalAmount", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnSupplementalAmount);
                this.columnSupCFactor = new DataColumn("SupCFactor", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSupCFactor);
                this.columnSupplementalUnit = new DataColumn("SupplementalUnit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSupplementalUnit);
            }
            public TotalDesignLengthWithCrossSectionalAreaQuantitiesRow NewTotalDesignLengthWithCrossSectionalAreaQuantitiesRow() => (TotalDesignLengthWithCrossSectionalAreaQuantitiesRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TotalDesignLengthWithCrossSectionalAreaQuantitiesRow(builder);
            protected override Type GetRowType() => typeof(TotalDesignLengthWithCrossSectionalAreaQuantitiesRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.oz?.Invoke(this, new TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent((TotalDesignLengthWithCrossSectionalAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.oy?.Invoke(this, new TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent((TotalDesignLengthWithCrossSectionalAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.pb?.Invoke(this, new TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent((TotalDesignLengthWithCrossSectionalAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.pa?.Invoke(this, new TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent((TotalDesignLengthWithCrossSectionalAreaQuantitiesRow)e.Row, e.Action));
            }
        }
        public partial class TotalDesignLengthWithCrossSectionalAreaQuantitiesRow : DataRow {
            private TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable tableTotalDesignLengthWithCrossSectionalAreaQuantities;
            internal TotalDesignLengthWithCrossSectionalAreaQuantitiesRow(DataRowBuilder rb) : base(rb) {
                this.tableTotalDesignLengthWithCrossSectionalAreaQuantities = (TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable)this.Table;
            }
            public string UserCategory {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.UserCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UserCategory' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.UserCategoryColumn] = value; }
            }
            public string Improvement {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.ImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Improvement' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.ImprovementColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.MaterialColumn);
            public bool IsMaterial {
                get {
                    try {
                        return (bool)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.IsMaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'IsMaterial' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.IsMaterialColumn] = value; }
            }
            public string LayerCategory {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.LayerCategoryColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LayerCategory' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.LayerCategoryColumn] = value; }
            }
            public bool SlopeLengthFlag {
                get {
                    try {
                        return (bool)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.SlopeLengthFlagColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SlopeLengthFlag' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.SlopeLengthFlagColumn] = value; }
            }
            public string DisplayLength {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.DisplayLengthColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayLength' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.DisplayLengthColumn] = value; }
            }
            public string DisplayArea {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.DisplayAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayArea' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.DisplayAreaColumn] = value; }
            }
            public double Volume {
                get {
                    try {
                        return (double)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.VolumeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Volume' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.VolumeColumn] = value; }
            }
            public int VolumeType {
                get {
                    try {
                        return (int)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.VolumeTypeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'VolumeType' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.VolumeTypeColumn] = value; }
            }
            public string DisplayVolume {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.DisplayVolumeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayVolume' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.DisplayVolumeColumn] = value; }
            }
            public string UnitPrice {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.UnitPriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.UnitPriceColumn] = value; }
            }
            public double Price {
                get {
                    try {
                        return (double)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.PriceColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Price' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.PriceColumn] = value; }
            }
            public double SupplementalAmount {
                get {
                    try {
                        return (double)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.SupplementalAmountColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupplementalAmount' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.SupplementalAmountColumn] = value; }
            }
            public string SupCFactor {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.SupCFactorColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupCFactor' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.SupCFactorColumn] = value; }
            }
            public string SupplementalUnit {
                get {
                    try {
                        return (string)this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.SupplementalUnitColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SupplementalUnit' in table 'TotalDesignLengthWithCrossSectionalAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalDesignLengthWithCrossSectionalAreaQuantities.SupplementalUnitColumn] = value; }
            }
        }
        public class TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent : EventArgs {
            public TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent(TotalDesignLengthWithCrossSectionalAreaQuantitiesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TotalDesignLengthWithCrossSectionalAreaQuantitiesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler(object sender, TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEvent e);
        public partial class TotalExistingAreaQuantitiesDataTable : TypedTableBase<TotalExistingAreaQuantitiesRow> {
            private DataColumn columnImprovement;
            private DataColumn columnDisplayArea;
            private DataColumn columnMaterial;
            private DataColumn columnMaterialLayer;
            private DataColumn columnDisplayThickness;
            private DataColumn columnVolume;
            public event TotalExistingAreaQuantitiesRowChangeEventHandler TotalExistingAreaQuantitiesRowChanging;
            public event TotalExistingAreaQuantitiesRowChangeEventHandler TotalExistingAreaQuantitiesRowChanged;
            public event TotalExistingAreaQuantitiesRowChangeEventHandler TotalExistingAreaQuantitiesRowDeleting;
            public event TotalExistingAreaQuantitiesRowChangeEventHandler TotalExistingAreaQuantitiesRowDeleted;
            public TotalExistingAreaQuantitiesDataTable() {
                this.TableName = "TotalExistingAreaQuantities";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TotalExistingAreaQuantitiesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn ImprovementColumn => this.columnImprovement;
            public DataColumn DisplayAreaColumn => this.columnDisplayArea;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn MaterialLayerColumn => this.columnMaterialLayer;
            public DataColumn DisplayThicknessColumn => this.columnDisplayThickness;
            public DataColumn VolumeColumn => this.columnVolume;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TotalExistingAreaQuantitiesRow this[int index] => (TotalExistingAreaQuantitiesRow)this.Rows[index];
            public void AddTotalExistingAreaQuantitiesRow(TotalExistingAreaQuantitiesRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TotalExistingAreaQuantitiesDataTable cln = (TotalExistingAreaQuantitiesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TotalExistingAreaQuantitiesDataTable();
            internal void InitVars() {
                this.columnImprovement = base.Columns["Improvement"];
                this.columnDisplayArea = base.Columns["DisplayArea"];
                this.columnMaterial = base.Columns["Material"];
                this.columnMaterialLayer = base.Columns["MaterialLayer"];
                this.columnDisplayThickness = base.Columns["DisplayThickness"];
                this.columnVolume = base.Columns["Volume"];
            }
            private void InitClass() {
                this.columnImprovement = new DataColumn("Improvement", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnImprovement);
                this.columnDisplayArea = new DataColumn("DisplayArea", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayArea);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnMaterialLayer = new DataColumn("MaterialLayer", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterialLayer);
                this.columnDisplayThickness = new DataColumn("DisplayThickness", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayThickness);
                this.columnVolume = new DataColumn("Volume", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnVolume);
            }
            public TotalExistingAreaQuantitiesRow NewTotalExistingAreaQuantitiesRow() => (TotalExistingAreaQuantitiesRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TotalExistingAreaQuantitiesRow(builder);
            protected override Type GetRowType() => typeof(TotalExistingAreaQuantitiesRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TotalExistingAreaQuantitiesRowChanged?.Invoke(this, new TotalExistingAreaQuantitiesRowChangeEvent((TotalExistingAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TotalExistingAreaQuantitiesRowChanging?.Invoke(this, new TotalExistingAreaQuantitiesRowChangeEvent((TotalExistingAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TotalExistingAreaQuantitiesRowDeleted?.Invoke(this, new TotalExistingAreaQuantitiesRowChangeEvent((TotalExistingAreaQuantitiesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TotalExistingAreaQuantitiesRowDeleting?.Invoke(this, new TotalExistingAreaQuantitiesRowChangeEvent((TotalExistingAreaQuantitiesRow)e.Row, e.Action));
            }
        }
        public partial class TotalExistingAreaQuantitiesRow : DataRow {
            private TotalExistingAreaQuantitiesDataTable tableTotalExistingAreaQuantities;
            internal TotalExistingAreaQuantitiesRow(DataRowBuilder rb) : base(rb) {
                this.tableTotalExistingAreaQuantities = (TotalExistingAreaQuantitiesDataTable)this.Table;
            }
            public string Improvement {
                get {
                    try {
                        return (string)this[this.tableTotalExistingAreaQuantities.ImprovementColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Improvement' in table 'TotalExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalExistingAreaQuantities.ImprovementColumn] = value; }
            }
            public string DisplayArea {
                get {
                    try {
                        return (string)this[this.tableTotalExistingAreaQuantities.DisplayAreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayArea' in table 'TotalExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalExistingAreaQuantities.DisplayAreaColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableTotalExistingAreaQuantities.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'TotalExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalExistingAreaQuantities.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableTotalExistingAreaQuantities.MaterialColumn);
            public string MaterialLayer {
                get {
                    try {
                        return (string)this[this.tableTotalExistingAreaQuantities.MaterialLayerColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'MaterialLayer' in table 'TotalExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalExistingAreaQuantities.MaterialLayerColumn] = value; }
            }
            public string DisplayThickness {
                get {
                    try {
                        return (string)this[this.tableTotalExistingAreaQuantities.DisplayThicknessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'DisplayThickness' in table 'TotalExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalExistingAreaQuantities.DisplayThicknessColumn] = value; }
            }
            public double Volume {
                get {
                    try {
                        return (double)this[this.tableTotalExistingAreaQuantities.VolumeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Volume' in table 'TotalExistingAreaQuantities' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalExistingAreaQuantities.VolumeColumn] = value; }
            }
        }
        public class TotalExistingAreaQuantitiesRowChangeEvent : EventArgs {
            public TotalExistingAreaQuantitiesRowChangeEvent(TotalExistingAreaQuantitiesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TotalExistingAreaQuantitiesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TotalExistingAreaQuantitiesRowChangeEventHandler(object sender, TotalExistingAreaQuantitiesRowChangeEvent e);
        public partial class TotalTopsoilReplacementDataTable : TypedTableBase<TotalTopsoilReplacementRow> {
            private DataColumn columnExistingLayer;
            private DataColumn columnThickness;
            private DataColumn columnThicknessDisplayDetails;
            private DataColumn columnArea;
            public event TotalTopsoilReplacementRowChangeEventHandler TotalTopsoilReplacementRowChanging;
            public event TotalTopsoilReplacementRowChangeEventHandler TotalTopsoilReplacementRowChanged;
            public event TotalTopsoilReplacementRowChangeEventHandler TotalTopsoilReplacementRowDeleting;
            public event TotalTopsoilReplacementRowChangeEventHandler TotalTopsoilReplacementRowDeleted;
            public TotalTopsoilReplacementDataTable() {
                this.TableName = "TotalTopsoilReplacement";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TotalTopsoilReplacementDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn ExistingLayerColumn => this.columnExistingLayer;
            public DataColumn ThicknessColumn => this.columnThickness;
            public DataColumn ThicknessDisplayDetailsColumn => this.columnThicknessDisplayDetails;
            public DataColumn AreaColumn => this.columnArea;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TotalTopsoilReplacementRow this[int index] => (TotalTopsoilReplacementRow)this.Rows[index];
            public void AddTotalTopsoilReplacementRow(TotalTopsoilReplacementRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TotalTopsoilReplacementDataTable cln = (TotalTopsoilReplacementDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TotalTopsoilReplacementDataTable();
            internal void InitVars() {
                this.columnExistingLayer = base.Columns["ExistingLayer"];
                this.columnThickness = base.Columns["Thickness"];
                this.columnThicknessDisplayDetails = base.Columns["ThicknessDisplayDetails"];
                this.columnArea = base.Columns["Area"];
            }
            private void InitClass() {
                this.columnExistingLayer = new DataColumn("ExistingLayer", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExistingLayer);
                this.columnThickness = new DataColumn("Thickness", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnThickness);
                this.columnThicknessDisplayDetails = new DataColumn("ThicknessDisplayDetails", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnThicknessDisplayDetails);
                this.columnArea = new DataColumn("Area", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnArea);
            }
            public TotalTopsoilReplacementRow NewTotalTopsoilReplacementRow() => (TotalTopsoilReplacementRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TotalTopsoilReplacementRow(builder);
            protected override Type GetRowType() => typeof(TotalTopsoilReplacementRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TotalTopsoilReplacementRowChanged?.Invoke(this, new TotalTopsoilReplacementRowChangeEvent((TotalTopsoilReplacementRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TotalTopsoilReplacementRowChanging?.Invoke(this, new TotalTopsoilReplacementRowChangeEvent((TotalTopsoilReplacementRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TotalTopsoilReplacementRowDeleted?.Invoke(this, new TotalTopsoilReplacementRowChangeEvent((TotalTopsoilReplacementRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TotalTopsoilReplacementRowDeleting?.Invoke(this, new TotalTopsoilReplacementRowChangeEvent((TotalTopsoilReplacementRow)e.Row, e.Action));
            }
        }
        public partial class TotalTopsoilReplacementRow : DataRow {
            private TotalTopsoilReplacementDataTable tableTotalTopsoilReplacement;
            internal TotalTopsoilReplacementRow(DataRowBuilder rb) : base(rb) {
                this.tableTotalTopsoilReplacement = (TotalTopsoilReplacementDataTable)this.Table;
            }
            public string ExistingLayer {
                get {
                    try {
                        return (string)this[this.tableTotalTopsoilReplacement.ExistingLayerColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'ExistingLayer' in table 'TotalTopsoilReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalTopsoilReplacement.ExistingLayerColumn] = value; }
            }
            public double Thickness {
                get {
                    try {
                        return (double)this[this.tableTotalTopsoilReplacement.ThicknessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Thickness' in table 'TotalTopsoilReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalTopsoilReplacement.ThicknessColumn] = value; }
            }
            public string ThicknessDisplayDetails {
                get {
                    try {
                        return (string)this[this.tableTotalTopsoilReplacement.ThicknessDisplayDetailsColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'ThicknessDisplayDetails' in table 'TotalTopsoilReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalTopsoilReplacement.ThicknessDisplayDetailsColumn] = value; }
            }
            public double Area {
                get {
                    try {
                        return (double)this[this.tableTotalTopsoilReplacement.AreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Area' in table 'TotalTopsoilReplacement' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalTopsoilReplacement.AreaColumn] = value; }
            }
        }
        public class TotalTopsoilReplacementRowChangeEvent : EventArgs {
            public TotalTopsoilReplacementRowChangeEvent(TotalTopsoilReplacementRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TotalTopsoilReplacementRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TotalTopsoilReplacementRowChangeEventHandler(object sender, TotalTopsoilReplacementRowChangeEvent e);
        public partial class TotalTopsoilStrippingDataTable : TypedTableBase<TotalTopsoilStrippingRow> {
            private DataColumn columnExistingLayer;
            private DataColumn columnThickness;
            private DataColumn columnThicknessDisplayDetails;
            private DataColumn columnArea;
            public event TotalTopsoilStrippingRowChangeEventHandler TotalTopsoilStrippingRowChanging;
            public event TotalTopsoilStrippingRowChangeEventHandler TotalTopsoilStrippingRowChanged;
            public event TotalTopsoilStrippingRowChangeEventHandler TotalTopsoilStrippingRowDeleting;
            public event TotalTopsoilStrippingRowChangeEventHandler TotalTopsoilStrippingRowDeleted;
            public TotalTopsoilStrippingDataTable() {
                this.TableName = "TotalTopsoilStripping";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal TotalTopsoilStrippingDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn ExistingLayerColumn => this.columnExistingLayer;
            public DataColumn ThicknessColumn => this.columnThickness;
            public DataColumn ThicknessDisplayDetailsColumn => this.columnThicknessDisplayDetails;
            public DataColumn AreaColumn => this.columnArea;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public TotalTopsoilStrippingRow this[int index] => (TotalTopsoilStrippingRow)this.Rows[index];
            public void AddTotalTopsoilStrippingRow(TotalTopsoilStrippingRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                TotalTopsoilStrippingDataTable cln = (TotalTopsoilStrippingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new TotalTopsoilStrippingDataTable();
            internal void InitVars() {
                this.columnExistingLayer = base.Columns["ExistingLayer"];
                this.columnThickness = base.Columns["Thickness"];
                this.columnThicknessDisplayDetails = base.Columns["ThicknessDisplayDetails"];
                this.columnArea = base.Columns["Area"];
            }
            private void InitClass() {
                this.columnExistingLayer = new DataColumn("ExistingLayer", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExistingLayer);
                this.columnThickness = new DataColumn("Thickness", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnThickness);
                this.columnThicknessDisplayDetails = new DataColumn("ThicknessDisplayDetails", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnThicknessDisplayDetails);
                this.columnArea = new DataColumn("Area", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnArea);
            }
            public TotalTopsoilStrippingRow NewTotalTopsoilStrippingRow() => (TotalTopsoilStrippingRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TotalTopsoilStrippingRow(builder);
            protected override Type GetRowType() => typeof(TotalTopsoilStrippingRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.TotalTopsoilStrippingRowChanged?.Invoke(this, new TotalTopsoilStrippingRowChangeEvent((TotalTopsoilStrippingRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.TotalTopsoilStrippingRowChanging?.Invoke(this, new TotalTopsoilStrippingRowChangeEvent((TotalTopsoilStrippingRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.TotalTopsoilStrippingRowDeleted?.Invoke(this, new TotalTopsoilStrippingRowChangeEvent((TotalTopsoilStrippingRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.TotalTopsoilStrippingRowDeleting?.Invoke(this, new TotalTopsoilStrippingRowChangeEvent((TotalTopsoilStrippingRow)e.Row, e.Action));
            }
        }
        public partial class TotalTopsoilStrippingRow : DataRow {
            private TotalTopsoilStrippingDataTable tableTotalTopsoilStripping;
            internal TotalTopsoilStrippingRow(DataRowBuilder rb) : base(rb) {
                this.tableTotalTopsoilStripping = (TotalTopsoilStrippingDataTable)this.Table;
            }
            public string ExistingLayer {
                get {
                    try {
                        return (string)this[this.tableTotalTopsoilStripping.ExistingLayerColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'ExistingLayer' in table 'TotalTopsoilStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalTopsoilStripping.ExistingLayerColumn] = value; }
            }
            public double Thickness {
                get {
                    try {
                        return (double)this[this.tableTotalTopsoilStripping.ThicknessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Thickness' in table 'TotalTopsoilStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalTopsoilStripping.ThicknessColumn] = value; }
            }
            public string ThicknessDisplayDetails {
                get {
                    try {
                        return (string)this[this.tableTotalTopsoilStripping.ThicknessDisplayDetailsColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'ThicknessDisplayDetails' in table 'TotalTopsoilStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalTopsoilStripping.ThicknessDisplayDetailsColumn] = value; }
            }
            public double Area {
                get {
                    try {
                        return (double)this[this.tableTotalTopsoilStripping.AreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Area' in table 'TotalTopsoilStripping' is DBNull.", e);
                    }
                }
                set { this[this.tableTotalTopsoilStripping.AreaColumn] = value; }
            }
        }
        public class TotalTopsoilStrippingRowChangeEvent : EventArgs {
            public TotalTopsoilStrippingRowChangeEvent(TotalTopsoilStrippingRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public TotalTopsoilStrippingRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void TotalTopsoilStrippingRowChangeEventHandler(object sender, TotalTopsoilStrippingRowChangeEvent e);
        public partial class VolumesDataTable : TypedTableBase<VolumesRow> {
            private DataColumn columnAOI;
            private DataColumn columnMaterial;
            private DataColumn columnBaseName;
            private DataColumn columnBankCut;
            private DataColumn columnLooseHaulage;
            private DataColumn columnBankFillContribution;
            public event VolumesRowChangeEventHandler VolumesRowChanging;
            public event VolumesRowChangeEventHandler VolumesRowChanged;
            public event VolumesRowChangeEventHandler VolumesRowDeleting;
            public event VolumesRowChangeEventHandler VolumesRowDeleted;
            public VolumesDataTable() {
                this.TableName = "Volumes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal VolumesDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn AOIColumn => this.columnAOI;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn BaseNameColumn => this.columnBaseName;
            public DataColumn BankCutColumn => this.columnBankCut;
            public DataColumn LooseHaulageColumn => this.columnLooseHaulage;
            public DataColumn BankFillContributionColumn => this.columnBankFillContribution;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public VolumesRow this[int index] => (VolumesRow)this.Rows[index];
            public void AddVolumesRow(VolumesRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                VolumesDataTable cln = (VolumesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new VolumesDataTable();
            internal void InitVars() {
                this.columnAOI = base.Columns["AOI"];
                this.columnMaterial = base.Columns["Material"];
                this.columnBaseName = base.Columns["BaseName"];
                this.columnBankCut = base.Columns["BankCut"];
                this.columnLooseHaulage = base.Columns["LooseHaulage"];
                this.columnBankFillContribution = base.Columns["BankFillContribution"];
            }
            private void InitClass() {
                this.columnAOI = new DataColumn("AOI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOI);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnBaseName = new DataColumn("BaseName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBaseName);
                this.columnBankCut = new DataColumn("BankCut", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankCut);
                this.columnLooseHaulage = new DataColumn("LooseHaulage", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLooseHaulage);
                this.columnBankFillContribution = new DataColumn("BankFillContribution", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankFillContribution);
            }
            public VolumesRow NewVolumesRow() => (VolumesRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new VolumesRow(builder);
            protected override Type GetRowType() => typeof(VolumesRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.VolumesRowChanged?.Invoke(this, new VolumesRowChangeEvent((VolumesRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.VolumesRowChanging?.Invoke(this, new VolumesRowChangeEvent((VolumesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.VolumesRowDeleted?.Invoke(this, new VolumesRowChangeEvent((VolumesRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.VolumesRowDeleting?.Invoke(this, new VolumesRowChangeEvent((VolumesRow)e.Row, e.Action));
            }
        }
        public partial class VolumesRow : DataRow {
            private VolumesDataTable tableVolumes;
            internal VolumesRow(DataRowBuilder rb) : base(rb) {
                this.tableVolumes = (VolumesDataTable)this.Table;
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableVolumes.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'Volumes' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumes.AOIColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableVolumes.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'Volumes' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumes.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableVolumes.MaterialColumn);
            public string BaseName {
                get {
                    try {
                        return (string)this[this.tableVolumes.BaseNameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BaseName' in table 'Volumes' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumes.BaseNameColumn] = value; }
            }
            public bool IsBaseNameNull() => this.IsNull(this.tableVolumes.BaseNameColumn);
            public double BankCut {
                get {
                    try {
                        return (double)this[this.tableVolumes.BankCutColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankCut' in table 'Volumes' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumes.BankCutColumn] = value; }
            }
            public double LooseHaulage {
                get {
                    try {
                        return (double)this[this.tableVolumes.LooseHaulageColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LooseHaulage' in table 'Volumes' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumes.LooseHaulageColumn] = value; }
            }
            public double BankFillContribution {
                get {
                    try {
                        return (double)this[this.tableVolumes.BankFillContributionColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankFillContribution' in table 'Volumes' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumes.BankFillContributionColumn] = value; }
            }
        }
        public class VolumesRowChangeEvent : EventArgs {
            public VolumesRowChangeEvent(VolumesRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public VolumesRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void VolumesRowChangeEventHandler(object sender, VolumesRowChangeEvent e);
        public partial class VolumesPerAOIDataTable : TypedTableBase<VolumesPerAOIRow> {
            private DataColumn columnBankFillRequired;
            private DataColumn columnBankExcess;
            private DataColumn columnIsDash;
            private DataColumn columnLooseWaste;
            private DataColumn columnAOI;
            private DataColumn columnBankCut;
            private DataColumn columnLooseHaulage;
            private DataColumn columnBankFillContribution;
            private DataColumn columnArea;
            private DataColumn columnAOIName;
            public event VolumesPerAOIRowChangeEventHandler VolumesPerAOIRowChanging;
            public event VolumesPerAOIRowChangeEventHandler VolumesPerAOIRowChanged;
            public event VolumesPerAOIRowChangeEventHandler VolumesPerAOIRowDeleting;
            public event VolumesPerAOIRowChangeEventHandler VolumesPerAOIRowDeleted;
            public VolumesPerAOIDataTable() {
                this.TableName = "VolumesPerAOI";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal VolumesPerAOIDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn BankFillRequiredColumn => this.columnBankFillRequired;
            public DataColumn BankExcessColumn => this.columnBankExcess;
            public DataColumn IsDashColumn => this.columnIsDash;
            public DataColumn LooseWasteColumn => this.columnLooseWaste;
            public DataColumn AOIColumn => this.columnAOI;
            public DataColumn BankCutColumn => this.columnBankCut;
            public DataColumn LooseHaulageColumn => this.columnLooseHaulage;
            public DataColumn BankFillContributionColumn => this.columnBankFillContribution;
            public DataColumn AreaColumn => this.columnArea;
            public DataColumn AOINameColumn => this.columnAOIName;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public VolumesPerAOIRow this[int index] => (VolumesPerAOIRow)this.Rows[index];
            public void AddVolumesPerAOIRow(VolumesPerAOIRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                VolumesPerAOIDataTable cln = (VolumesPerAOIDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new VolumesPerAOIDataTable();
            internal void InitVars() {
                this.columnBankFillRequired = base.Columns["BankFillRequired"];
                this.columnBankExcess = base.Columns["BankExcess"];
                this.columnIsDash = base.Columns["IsDash"];
                this.columnLooseWaste = base.Columns["LooseWaste"];
                this.columnAOI = base.Columns["AOI"];
                this.columnBankCut = base.Columns["BankCut"];
                this.columnLooseHaulage = base.Columns["LooseHaulage"];
                this.columnBankFillContribution = base.Columns["BankFillContribution"];
                this.columnArea = base.Columns["Area"];
                this.columnAOIName = base.Columns["AOIName"];
            }
            private void InitClass() {
                this.columnBankFillRequired = new DataColumn("BankFillRequired", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankFillRequired);
                this.columnBankExcess = new DataColumn("BankExcess", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankExcess);
                this.columnIsDash = new DataColumn("IsDash", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsDash);
                this.columnLooseWaste = new DataColumn("LooseWaste", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLooseWaste);
                this.columnAOI = new DataColumn("AOI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOI);
                this.columnBankCut = new DataColumn("BankCut", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankCut);
                this.columnLooseHaulage = new DataColumn("LooseHaulage", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLooseHaulage);
                this.columnBankFillContribution = new DataColumn("BankFillContribution", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankFillContribution);
                this.columnArea = new DataColumn("Area", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnAOIName = new DataColumn("AOIName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAOIName);
            }
            public VolumesPerAOIRow NewVolumesPerAOIRow() => (VolumesPerAOIRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new VolumesPerAOIRow(builder);
            protected override Type GetRowType() => typeof(VolumesPerAOIRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.VolumesPerAOIRowChanged?.Invoke(this, new VolumesPerAOIRowChangeEvent((VolumesPerAOIRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.VolumesPerAOIRowChanging?.Invoke(this, new VolumesPerAOIRowChangeEvent((VolumesPerAOIRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.VolumesPerAOIRowDeleted?.Invoke(this, new VolumesPerAOIRowChangeEvent((VolumesPerAOIRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.VolumesPerAOIRowDeleting?.Invoke(this, new VolumesPerAOIRowChangeEvent((VolumesPerAOIRow)e.Row, e.Action));
            }
        }
        public partial class VolumesPerAOIRow : DataRow {
            private VolumesPerAOIDataTable tableVolumesPerAOI;
            internal VolumesPerAOIRow(DataRowBuilder rb) : base(rb) {
                this.tableVolumesPerAOI = (VolumesPerAOIDataTable)this.Table;
            }
            public double BankFillRequired {
                get {
                    try {
                        return (double)this[this.tableVolumesPerAOI.BankFillRequiredColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankFillRequired' in table 'VolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerAOI.BankFillRequiredColumn] = value; }
            }
            public double BankExcess {
                get {
                    try {
                        return (double)this[this.tableVolumesPerAOI.BankExcessColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankExcess' in table 'VolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerAOI.BankExcessColumn] = value; }
            }
            public bool IsDash {
                get {
                    try {
                        return (bool)this[this.tableVolumesPerAOI.IsDashColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'IsDash' in table 'VolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerAOI.IsDashColumn] = value; }
            }
            public double LooseWaste {
                get {
                    try {
                        return (double)this[this.tableVolumesPerAOI.LooseWasteColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LooseWaste' in table 'VolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerAOI.LooseWasteColumn] = value; }
            }
            public string AOI {
                get {
                    try {
                        return (string)this[this.tableVolumesPerAOI.AOIColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOI' in table 'VolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerAOI.AOIColumn] = value; }
            }
            public double BankCut {
                get {
                    try {
                        return (double)this[this.tableVolumesPerAOI.BankCutColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankCut' in table 'VolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerAOI.BankCutColumn] = value; }
            }
            public double LooseHaulage {
                get {
                    try {
                        return (double)this[this.tableVolumesPerAOI.LooseHaulageColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LooseHaulage' in table 'VolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerAOI.LooseHaulageColumn] = value; }
            }
            public double BankFillContribution {
                get {
                    try {
                        return (double)this[this.tableVolumesPerAOI.BankFillContributionColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankFillContribution' in table 'VolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerAOI.BankFillContributionColumn] = value; }
            }
            public double Area {
                get {
                    try {
                        return (double)this[this.tableVolumesPerAOI.AreaColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Area' in table 'VolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerAOI.AreaColumn] = value; }
            }
            public string AOIName {
                get {
                    try {
                        return (string)this[this.tableVolumesPerAOI.AOINameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AOIName' in table 'VolumesPerAOI' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerAOI.AOINameColumn] = value; }
            }
        }
        public class VolumesPerAOIRowChangeEvent : EventArgs {
            public VolumesPerAOIRowChangeEvent(VolumesPerAOIRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public VolumesPerAOIRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void VolumesPerAOIRowChangeEventHandler(object sender, VolumesPerAOIRowChangeEvent e);
        public partial class VolumesPerMaterialDataTable : TypedTableBase<VolumesPerMaterialRow> {
            private DataColumn columnBankCut;
            private DataColumn columnMaterial;
            private DataColumn columnLooseHaulage;
            private DataColumn columnBankFillContribution;
            public event VolumesPerMaterialRowChangeEventHandler VolumesPerMaterialRowChanging;
            public event VolumesPerMaterialRowChangeEventHandler VolumesPerMaterialRowChanged;
            public event VolumesPerMaterialRowChangeEventHandler VolumesPerMaterialRowDeleting;
            public event VolumesPerMaterialRowChangeEventHandler VolumesPerMaterialRowDeleted;
            public VolumesPerMaterialDataTable() {
                this.TableName = "VolumesPerMaterial";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal VolumesPerMaterialDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn BankCutColumn => this.columnBankCut;
            public DataColumn MaterialColumn => this.columnMaterial;
            public DataColumn LooseHaulageColumn => this.columnLooseHaulage;
            public DataColumn BankFillContributionColumn => this.columnBankFillContribution;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public VolumesPerMaterialRow this[int index] => (VolumesPerMaterialRow)this.Rows[index];
            public void AddVolumesPerMaterialRow(VolumesPerMaterialRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                VolumesPerMaterialDataTable cln = (VolumesPerMaterialDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new VolumesPerMaterialDataTable();
            internal void InitVars() {
                this.columnBankCut = base.Columns["BankCut"];
                this.columnMaterial = base.Columns["Material"];
                this.columnLooseHaulage = base.Columns["LooseHaulage"];
                this.columnBankFillContribution = base.Columns["BankFillContribution"];
            }
            private void InitClass() {
                this.columnBankCut = new DataColumn("BankCut", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankCut);
                this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaterial);
                this.columnLooseHaulage = new DataColumn("LooseHaulage", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLooseHaulage);
                this.columnBankFillContribution = new DataColumn("BankFillContribution", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnBankFillContribution);
            }
            public VolumesPerMaterialRow NewVolumesPerMaterialRow() => (VolumesPerMaterialRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new VolumesPerMaterialRow(builder);
            protected override Type GetRowType() => typeof(VolumesPerMaterialRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.VolumesPerMaterialRowChanged?.Invoke(this, new VolumesPerMaterialRowChangeEvent((VolumesPerMaterialRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.VolumesPerMaterialRowChanging?.Invoke(this, new VolumesPerMaterialRowChangeEvent((VolumesPerMaterialRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.VolumesPerMaterialRowDeleted?.Invoke(this, new VolumesPerMaterialRowChangeEvent((VolumesPerMaterialRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.VolumesPerMaterialRowDeleting?.Invoke(this, new VolumesPerMaterialRowChangeEvent((VolumesPerMaterialRow)e.Row, e.Action));
            }
        }
        public partial class VolumesPerMaterialRow : DataRow {
            private VolumesPerMaterialDataTable tableVolumesPerMaterial;
            internal VolumesPerMaterialRow(DataRowBuilder rb) : base(rb) {
                this.tableVolumesPerMaterial = (VolumesPerMaterialDataTable)this.Table;
            }
            public double BankCut {
                get {
                    try {
                        return (double)this[this.tableVolumesPerMaterial.BankCutColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankCut' in table 'VolumesPerMaterial' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerMaterial.BankCutColumn] = value; }
            }
            public string Material {
                get {
                    try {
                        return (string)this[this.tableVolumesPerMaterial.MaterialColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Material' in table 'VolumesPerMaterial' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerMaterial.MaterialColumn] = value; }
            }
            public bool IsMaterialNull() => this.IsNull(this.tableVolumesPerMaterial.MaterialColumn);
            public double LooseHaulage {
                get {
                    try {
                        return (double)this[this.tableVolumesPerMaterial.LooseHaulageColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'LooseHaulage' in table 'VolumesPerMaterial' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerMaterial.LooseHaulageColumn] = value; }
            }
            public double BankFillContribution {
                get {
                    try {
                        return (double)this[this.tableVolumesPerMaterial.BankFillContributionColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'BankFillContribution' in table 'VolumesPerMaterial' is DBNull.", e);
                    }
                }
                set { this[this.tableVolumesPerMaterial.BankFillContributionColumn] = value; }
            }
        }
        public class VolumesPerMaterialRowChangeEvent : EventArgs {
            public VolumesPerMaterialRowChangeEvent(VolumesPerMaterialRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public VolumesPerMaterialRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void VolumesPerMaterialRowChangeEventHandler(object sender, VolumesPerMaterialRowChangeEvent e);
        public partial class WarningTableDataTable : TypedTableBase<WarningTableRow> {
            private DataColumn columnMessage;
            public event WarningTableRowChangeEventHandler WarningTableRowChanging;
            public event WarningTableRowChangeEventHandler WarningTableRowChanged;
            public event WarningTableRowChangeEventHandler WarningTableRowDeleting;
            public event WarningTableRowChangeEventHandler WarningTableRowDeleted;
            public WarningTableDataTable() {
                this.TableName = "WarningTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            internal WarningTableDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn MessageColumn => this.columnMessage;
            [System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;
            public WarningTableRow this[int index] => (WarningTableRow)this.Rows[index];
            public void AddWarningTableRow(WarningTableRow row) {
                this.Rows.Add(row);
            }
            public override DataTable Clone() {
                WarningTableDataTable cln = (WarningTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }
            protected override DataTable CreateInstance() => new WarningTableDataTable();
            internal void InitVars() {
                this.columnMessage = base.Columns["Message"];
            }
            private void InitClass() {
                this.columnMessage = new DataColumn("Message", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMessage);
            }
            public WarningTableRow NewWarningTableRow() => (WarningTableRow)this.NewRow();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new WarningTableRow(builder);
            protected override Type GetRowType() => typeof(WarningTableRow);
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.WarningTableRowChanged?.Invoke(this, new WarningTableRowChangeEvent((WarningTableRow)e.Row, e.Action));
            }
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.WarningTableRowChanging?.Invoke(this, new WarningTableRowChangeEvent((WarningTableRow)e.Row, e.Action));
            }
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.WarningTableRowDeleted?.Invoke(this, new WarningTableRowChangeEvent((WarningTableRow)e.Row, e.Action));
            }
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.WarningTableRowDeleting?.Invoke(this, new WarningTableRowChangeEvent((WarningTableRow)e.Row, e.Action));
            }
        }
        public partial class WarningTableRow : DataRow {
            private WarningTableDataTable tableWarningTable;
            internal WarningTableRow(DataRowBuilder rb) : base(rb) {
                this.tableWarningTable = (WarningTableDataTable)this.Table;
            }
            public string Message {
                get {
                    try {
                        return (string)this[this.tableWarningTable.MessageColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Message' in table 'WarningTable' is DBNull.", e);
                    }
                }
                set { this[this.tableWarningTable.MessageColumn] = value; }
            }
        }
        public class WarningTableRowChangeEvent : EventArgs {
            public WarningTableRowChangeEvent(WarningTableRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public WarningTableRow Row { get; }
            public DataRowAction Action { get; }
        }
        public delegate void WarningTableRowChangeEventHandler(object sender, WarningTableRowChangeEvent e);
    }
}
