namespace Takeoff.Reports {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class QuantitiesDataSet : global::System.Data.DataSet, IQuantitiesDataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TotalDesignLengthQuantitiesDataTable : global::System.Data.TypedTableBase<TotalDesignLengthQuantitiesRow> {
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event TotalDesignLengthQuantitiesRowChangeEventHandler TotalDesignLengthQuantitiesRowChanging {
                add {
                    TotalDesignLengthQuantitiesRowChangeEventHandler current = this.ou;
                    TotalDesignLengthQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthQuantitiesRowChangeEventHandler combined = ((TotalDesignLengthQuantitiesRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.ou, combined, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
                remove {
                    TotalDesignLengthQuantitiesRowChangeEventHandler current = this.ou;
                    TotalDesignLengthQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthQuantitiesRowChangeEventHandler reduced = ((TotalDesignLengthQuantitiesRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.ou, reduced, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event TotalDesignLengthQuantitiesRowChangeEventHandler TotalDesignLengthQuantitiesRowChanged {
                add {
                    TotalDesignLengthQuantitiesRowChangeEventHandler current = this.ov;
                    TotalDesignLengthQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthQuantitiesRowChangeEventHandler combined = ((TotalDesignLengthQuantitiesRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.ov, combined, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
                remove {
                    TotalDesignLengthQuantitiesRowChangeEventHandler current = this.ov;
                    TotalDesignLengthQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthQuantitiesRowChangeEventHandler reduced = ((TotalDesignLengthQuantitiesRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.ov, reduced, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event TotalDesignLengthQuantitiesRowChangeEventHandler TotalDesignLengthQuantitiesRowDeleting {
                add {
                    TotalDesignLengthQuantitiesRowChangeEventHandler current = this.ow;
                    TotalDesignLengthQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthQuantitiesRowChangeEventHandler combined = ((TotalDesignLengthQuantitiesRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.ow, combined, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
                remove {
                    TotalDesignLengthQuantitiesRowChangeEventHandler current = this.ow;
                    TotalDesignLengthQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthQuantitiesRowChangeEventHandler reduced = ((TotalDesignLengthQuantitiesRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.ow, reduced, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event TotalDesignLengthQuantitiesRowChangeEventHandler TotalDesignLengthQuantitiesRowDeleted {
                add {
                    TotalDesignLengthQuantitiesRowChangeEventHandler current = this.ox;
                    TotalDesignLengthQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthQuantitiesRowChangeEventHandler combined = ((TotalDesignLengthQuantitiesRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.ox, combined, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
                remove {
                    TotalDesignLengthQuantitiesRowChangeEventHandler current = this.ox;
                    TotalDesignLengthQuantitiesRowChangeEventHandler previous;
                    do {
                        previous = current;
                        TotalDesignLengthQuantitiesRowChangeEventHandler reduced = ((TotalDesignLengthQuantitiesRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.ox, reduced, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddTotalDesignLengthQuantitiesRow(TotalDesignLengthQuantitiesRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public TotalDesignLengthQuantitiesRow AddTotalDesignLengthQuantitiesRow(string UserCategory, string Improvement, string Material, bool IsMaterial, string DisplayLength, string UnitPrice, double Price, string SupCFactor, double Length, int LengthType, double SupplementalAmount, string SupplementalUnit, string LayerCategory, bool SlopeLengthFlag) {
                TotalDesignLengthQuantitiesRow rowTotalDesignLengthQuantitiesRow = ((TotalDesignLengthQuantitiesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        UserCategory,
                        Improvement,
                        Material,
                        IsMaterial,
                        DisplayLength,
                        UnitPrice,
                        Price,
                        SupCFactor,
                        Length,
                        LengthType,
                        SupplementalAmount,
                        SupplementalUnit,
                        LayerCategory,
                        SlopeLengthFlag};
                rowTotalDesignLengthQuantitiesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTotalDesignLengthQuantitiesRow);
                return rowTotalDesignLengthQuantitiesRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                TotalDesignLengthQuantitiesDataTable cln = ((TotalDesignLengthQuantitiesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TotalDesignLengthQuantitiesDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnUserCategory = base.Columns["UserCategory"];
                this.columnImprovement = base.Columns["Improvement"];
                this.columnMaterial = base.Columns["Material"];
                this.columnIsMaterial = base.Columns["IsMaterial"];
                this.columnDisplayLength = base.Columns["DisplayLength"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
                this.columnPrice = base.Columns["Price"];
                this.columnSupCFactor = base.Columns["SupCFactor"];
                this.columnLength = base.Columns["Length"];
                this.columnLengthType = base.Columns["LengthType"];
                this.columnSupplementalAmount = base.Columns["SupplementalAmount"];
                this.columnSupplementalUnit = base.Columns["SupplementalUnit"];
                this.columnLayerCategory = base.Columns["LayerCategory"];
                this.columnSlopeLengthFlag = base.Columns["SlopeLengthFlag"];
            }
        }
    }
}
