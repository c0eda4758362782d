namespace Takeoff.Reports {


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class QuantitiesDataSet : global::System.Data.DataSet, IQuantitiesDataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DesignAreaQuantitiesDataTable : global::System.Data.TypedTableBase<DesignAreaQuantitiesRow> {

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event DesignAreaQuantitiesRowChangeEventHandler DesignAreaQuantitiesRowDeleting {
                add {
                    this.pi += value;
                }
                remove {
                    this.pi -= value;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event DesignAreaQuantitiesRowChangeEventHandler DesignAreaQuantitiesRowDeleted {
                add {
                    this.pj += value;
                }
                remove {
                    this.pj -= value;
                }
            }

            /// <summary>
            ///Adds a DesignAreaQuantitiesRow to the table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddDesignAreaQuantitiesRow(DesignAreaQuantitiesRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            ///Adds a new DesignAreaQuantitiesRow to the table built from the given parameter values.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public DesignAreaQuantitiesRow AddDesignAreaQuantitiesRow(string UserCategory, string AOI, string Improvement, string Material, uint MaterialSerialNumber, bool IsMaterial, int LayerIndex, double Area, string DisplayArea, int AreaType, string DisplayThickness, double Volume, string DisplayVolume, int VolumeType, string UnitPrice, double Price, string SupCFactor, int MaterialType, double SupplementalAmount, string SupplementalUnit, string LayerCategory, bool SurfaceAreaFlag, string Name) {
                DesignAreaQuantitiesRow rowDesignAreaQuantitiesRow = this.NewDesignAreaQuantitiesRow();
                object[] columnValuesArray = new object[] {
                    UserCategory,
                    AOI,
                    Improvement,
                    Material,
                    MaterialSerialNumber,
                    IsMaterial,
                    LayerIndex,
                    Area,
                    null,
                    null,
                    DisplayArea,
                    AreaType,
                    DisplayThickness,
                    Volume,
                    DisplayVolume,
                    VolumeType,
                    UnitPrice,
                    Price,
                    SupCFactor,
                    MaterialType,
                    SupplementalAmount,
                    SupplementalUnit,
                    LayerCategory,
                    SurfaceAreaFlag,
                    Name};
                rowDesignAreaQuantitiesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDesignAreaQuantitiesRow);
                return rowDesignAreaQuantitiesRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                DesignAreaQuantitiesDataTable cln = ((DesignAreaQuantitiesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DesignAreaQuantitiesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnUserCategory = base.Columns["UserCategory"];
                this.columnAOI = base.Columns["AOI"];
                this.columnImprovement = base.Columns["Improvement"];
                this.columnMaterial = base.Columns["Material"];
                this.columnMaterialSerialNumber = base.Columns["MaterialSerialNumber"];
                this.columnIsMaterial = base.Columns["IsMaterial"];
                this.columnLayerIndex = base.Columns["LayerIndex"];
                this.columnArea = base.Columns["Area"];
                this.columnDisplayArea = base.Columns["DisplayArea"];
                this.columnAreaType = base.Columns["AreaType"];
                this.columnDisplayThickness = base.Columns["DisplayThickness"];
                this.columnVolume = base.Columns["Volume"];
                this.columnDisplayVolume = base.Columns["DisplayVolume"];
                this.columnVolumeType = base.Columns["VolumeType"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
                this.columnPrice = base.Columns["Price"];
                this.columnSupCFactor = base.Columns["SupCFactor"];
                this.columnMaterialType = base.Columns["MaterialType"];
                this.columnSupplementalAmount = base.Columns["SupplementalAmount"];
                this.columnSupplementalUnit = base.Columns["SupplementalUnit"];
                this.columnLayerCategory = base.Columns["LayerCategory"];
                this.columnSurfaceAreaFlag = base.Columns["SurfaceAreaFlag"];
                this.columnName = base.Columns["Name"];
                this.columnSurfaceArea = base.Columns["SurfaceArea"];
                this.columnPlanimetricArea = base.Columns["PlanimetricArea"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnUserCategory = new global::System.Data.DataColumn("UserCategory", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnUserCategory);
                this.columnAOI = new global::System.Data.DataColumn("AOI", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAOI);
                this.columnImprovement = new global::System.Data.DataColumn("Improvement", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnImprovement);
                this.columnMaterial = new global::System.Data.DataColumn("Material", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnMaterial);
                this.columnMaterialSerialNumber = new global::System.Data.DataColumn("MaterialSerialNumber", typeof(uint), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnMaterialSerialNumber);
                this.columnIsMaterial = new global::System.Data.DataColumn("IsMaterial", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsMaterial);
                this.columnLayerIndex = new global::System.Data.DataColumn("LayerIndex", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnLayerIndex);
                this.columnArea = new global::System.Data.DataColumn("Area", typeof(double), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnArea);
                this.columnSurfaceArea = new global::System.Data.DataColumn("SurfaceArea", typeof(double), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSurfaceArea);
                this.columnPlanimetricArea = new global::System.Data.DataColumn("PlanimetricArea", typeof(double), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPlanimetricArea);
                this.columnDisplayArea = new global::System.Data.DataColumn("DisplayArea", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDisplayArea);
                this.columnAreaType = new global::System.Data.DataColumn("AreaType", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAreaType);
                this.columnDisplayThickness = new global::System.Data.DataColumn("DisplayThickness", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDisplayThickness);
                this.columnVolume = new global::System.Data.DataColumn("Volume", typeof(double), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnVolume);
                this.columnDisplayVolume = new global::System.Data.DataColumn("DisplayVolume", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDisplayVolume);
                this.columnVolumeType = new global::System.Data.DataColumn("VolumeType", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnVolumeType);
                this.columnUnitPrice = new global::System.Data.DataColumn("UnitPrice", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnUnitPrice);
                this.columnPrice = new global::System.Data.DataColumn("Price", typeof(double), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPrice);
                this.columnSupCFactor = new global::System.Data.DataColumn("SupCFactor", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSupCFactor);
                this.columnMaterialType = new global::System.Data.DataColumn("MaterialType", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnMaterialType);
                this.columnSupplementalAmount = new global::System.Data.DataColumn("SupplementalAmount", typeof(double), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSupplementalAmount);
                this.columnSupplementalUnit = new global::System.Data.DataColumn("SupplementalUnit", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSupplementalUnit);
                this.columnLayerCategory = new global::System.Data.DataColumn("LayerCategory", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnLayerCategory);
                this.columnSurfaceAreaFlag = new global::System.Data.DataColumn("SurfaceAreaFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSurfaceAreaFlag);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnName);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public DesignAreaQuantitiesRow NewDesignAreaQuantitiesRow() {
                return ((DesignAreaQuantitiesRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DesignAreaQuantitiesRow(builder);
            }
        }
    }
}
