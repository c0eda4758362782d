namespace Takeoff.Reports {
    
    
    public partial class QuantitiesDataSet : global::System.Data.DataSet, global::Takeoff.Reports.IQuantitiesDataSet {
        
        public partial class TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable : global::System.Data.TypedTableBase<TotalDesignLengthWithCrossSectionalAreaQuantitiesRow> {
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChanging {
                add {
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler current = this.oy;
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler combined = ((TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.oy, combined, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
                remove {
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler current = this.oy;
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler removed = ((TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.oy, removed, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChanged {
                add {
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler current = this.oz;
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler combined = ((TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.oz, combined, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
                remove {
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler current = this.oz;
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler removed = ((TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.oz, removed, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler TotalDesignLengthWithCrossSectionalAreaQuantitiesRowDeleting {
                add {
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler current = this.pa;
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler combined = ((TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.pa, combined, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
                remove {
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler current = this.pa;
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler removed = ((TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.pa, removed, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler TotalDesignLengthWithCrossSectionalAreaQuantitiesRowDeleted {
                add {
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler current = this.pb;
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler combined = ((TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.pb, combined, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
                remove {
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler current = this.pb;
                    TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler removed = ((TotalDesignLengthWithCrossSectionalAreaQuantitiesRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.pb, removed, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddTotalDesignLengthWithCrossSectionalAreaQuantitiesRow(TotalDesignLengthWithCrossSectionalAreaQuantitiesRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public TotalDesignLengthWithCrossSectionalAreaQuantitiesRow AddTotalDesignLengthWithCrossSectionalAreaQuantitiesRow(string UserCategory, string Improvement, string Material, bool IsMaterial, string DisplayLength, string DisplayArea, double Volume, string DisplayVolume, int VolumeType, string UnitPrice, double Price, string SupCFactor, double SupplementalAmount, string SupplementalUnit, string LayerCategory, bool SlopeLengthFlag) {
                TotalDesignLengthWithCrossSectionalAreaQuantitiesRow rowTotalDesignLengthWithCrossSectionalAreaQuantitiesRow = ((TotalDesignLengthWithCrossSectionalAreaQuantitiesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        UserCategory,
                        Improvement,
                        Material,
                        IsMaterial,
                        DisplayLength,
                        DisplayArea,
                        Volume,
                        DisplayVolume,
                        VolumeType,
                        UnitPrice,
                        Price,
                        SupCFactor,
                        SupplementalAmount,
                        SupplementalUnit,
                        LayerCategory,
                        SlopeLengthFlag};
                rowTotalDesignLengthWithCrossSectionalAreaQuantitiesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTotalDesignLengthWithCrossSectionalAreaQuantitiesRow);
                return rowTotalDesignLengthWithCrossSectionalAreaQuantitiesRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable cln = ((TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnUserCategory = base.Columns["UserCategory"];
                this.columnImprovement = base.Columns["Improvement"];
                this.columnMaterial = base.Columns["Material"];
                this.columnIsMaterial = base.Columns["IsMaterial"];
                this.columnDisplayLength = base.Columns["DisplayLength"];
                this.columnDisplayArea = base.Columns["DisplayArea"];
                this.columnVolume = base.Columns["Volume"];
                this.columnDisplayVolume = base.Columns["DisplayVolume"];
                this.columnVolumeType = base.Columns["VolumeType"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
                this.columnPrice = base.Columns["Price"];
                this.columnSupCFactor = base.Columns["SupCFactor"];
                this.columnSupplementalAmount = base.Columns["SupplementalAmount"];
                this.columnSupplementalUnit = base.Columns["SupplementalUnit"];
                this.columnLayerCategory = base.Columns["LayerCategory"];
                this.columnSlopeLengthFlag = base.Columns["SlopeLengthFlag"];
            }
        }
    }
}
