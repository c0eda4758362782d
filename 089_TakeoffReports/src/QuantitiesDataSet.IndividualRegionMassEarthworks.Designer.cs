namespace Takeoff.Reports {
    public partial class QuantitiesDataSet : global::System.Data.DataSet, IQuantitiesDataSet {
        public partial class IndividualRegionMassEarthworksDataTable : global::System.Data.TypedTableBase<IndividualRegionMassEarthworksRow> {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event IndividualRegionMassEarthworksRowChangeEventHandler IndividualRegionMassEarthworksRowChanged {
                add {
                    IndividualRegionMassEarthworksRowChangeEventHandler current = this.rk;
                    IndividualRegionMassEarthworksRowChangeEventHandler previous;
                    do {
                        previous = current;
                        IndividualRegionMassEarthworksRowChangeEventHandler combined = ((IndividualRegionMassEarthworksRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.rk, combined, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
                remove {
                    IndividualRegionMassEarthworksRowChangeEventHandler current = this.rk;
                    IndividualRegionMassEarthworksRowChangeEventHandler previous;
                    do {
                        previous = current;
                        IndividualRegionMassEarthworksRowChangeEventHandler remaining = ((IndividualRegionMassEarthworksRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.rk, remaining, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event IndividualRegionMassEarthworksRowChangeEventHandler IndividualRegionMassEarthworksRowDeleting {
                add {
                    IndividualRegionMassEarthworksRowChangeEventHandler current = this.rl;
                    IndividualRegionMassEarthworksRowChangeEventHandler previous;
                    do {
                        previous = current;
                        IndividualRegionMassEarthworksRowChangeEventHandler combined = ((IndividualRegionMassEarthworksRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.rl, combined, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
                remove {
                    IndividualRegionMassEarthworksRowChangeEventHandler current = this.rl;
                    IndividualRegionMassEarthworksRowChangeEventHandler previous;
                    do {
                        previous = current;
                        IndividualRegionMassEarthworksRowChangeEventHandler remaining = ((IndividualRegionMassEarthworksRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.rl, remaining, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event IndividualRegionMassEarthworksRowChangeEventHandler IndividualRegionMassEarthworksRowDeleted {
                add {
                    IndividualRegionMassEarthworksRowChangeEventHandler current = this.rm;
                    IndividualRegionMassEarthworksRowChangeEventHandler previous;
                    do {
                        previous = current;
                        IndividualRegionMassEarthworksRowChangeEventHandler combined = ((IndividualRegionMassEarthworksRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.rm, combined, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
                remove {
                    IndividualRegionMassEarthworksRowChangeEventHandler current = this.rm;
                    IndividualRegionMassEarthworksRowChangeEventHandler previous;
                    do {
                        previous = current;
                        IndividualRegionMassEarthworksRowChangeEventHandler remaining = ((IndividualRegionMassEarthworksRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = global::System.Threading.Interlocked.CompareExchange(ref this.rm, remaining, previous);
                    } while (((object)(current)) != ((object)(previous)));
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddIndividualRegionMassEarthworksRow(IndividualRegionMassEarthworksRow row) {
                this.Rows.Add(row);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public IndividualRegionMassEarthworksRow AddIndividualRegionMassEarthworksRow(string AOI, int StrataLine, string SiteImprovement, string Material, double BankCut, double FillSupplied, double FillRequired, double AreaCut, double AreaFill, double Area) {
                IndividualRegionMassEarthworksRow rowindividualRegionMassEarthworksRow = ((IndividualRegionMassEarthworksRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        AOI,
                        StrataLine,
                        null,
                        SiteImprovement,
                        Material,
                        BankCut,
                        FillSupplied,
                        FillRequired,
                        AreaCut,
                        AreaFill,
                        Area,
                        null};
                rowindividualRegionMassEarthworksRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowindividualRegionMassEarthworksRow);
                return rowindividualRegionMassEarthworksRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                IndividualRegionMassEarthworksDataTable cln = ((IndividualRegionMassEarthworksDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IndividualRegionMassEarthworksDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnAOI = base.Columns[FSeY6IIdODCnz.D("Àýþû²¡ÎÏÌêÏ\u008c·ÿ\u009d©½³ó\u0085·Ã¿\u0003çï÷ô\u000eò¼øû\u0004û÷Åü¹¼Å")];
                this.columnStrataLine = base.Columns[FSeY6IIdODCnz.D("Àýþû²¡ÎÜïÚ\u0092·ÿ\u009d©½³\u0003\u008e¿ðò´µð¦¹\u0003\u008f×ðûÆ³§÷¨¶¹ü¿²")];
                this.columnBaseName = base.Columns[FSeY6IIdODCnz.D("ÀýþûÏ·ù\u0084¹ý×ç¶õ\u0086¼ü\u0003Ç¿éÿ\u0006Ä¼¯÷úýö¬¹É¾ä")];
                this.columnSiteImprovement = base.Columns[FSeY6IIdODCnz.D("\u0003ÇÔðö\u0002·¸\u008c·ÿ\u009d©½³\u0003ì¿éÿ÷õ\u0083¸õòòâù¬³¹öõÞ·")];
                this.columnMaterial = base.Columns[FSeY6IIdODCnz.D("°ýξûí¤¯ðñ½ð½Èòî¬µ¸ÿ")];
                this.columnBankCut = base.Columns[FSeY6IIdODCnz.D("Àýþû³¾÷÷\u0080·£³ü\u0003Æà²ÿÀ¯úý\u0004û÷Á")];
                this.columnFillSupplied = base.Columns[FSeY6IIdODCnz.D("³¼ò²¹øß¶ò±·\u0001û¶ï·¿Í¦À÷\u0086·¾Æô")];
                this.columnFillRequired = base.Columns[FSeY6IIdODCnz.D("³¼ò²¹øß¶ò\u0002·¿é¼øé²ø¬Îöð¦³")];
                this.columnAreaCut = base.Columns[FSeY6IIdODCnz.D("°¬Í²÷üä°°½\u0001Æ÷þ¬ºÐ¬ú½Ï÷½")];
                this.columnAreaFill = base.Columns[FSeY6IIdODCnz.D("°¬Í²÷üä°°½\u0002ÉôïûÀðô¦¶ýÍòú")];
                this.columnArea = base.Columns[FSeY6IIdODCnz.D("°¬Í²÷üä°°½")];
                this.columnAreaOnGrade = base.Columns[FSeY6IIdODCnz.D("°¬Í²÷üä°°½\u0001×¾ø·¶Ï÷½")];
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnAOI = new global::System.Data.DataColumn(FSeY6IIdODCnz.D("Àýþû²¡ÎÏÌêÏ\u008c·ÿ\u009d©½³ó\u0085·Ã¿\u0003çï÷ô\u000eò¼øû\u0004û÷Åü¹¼Å"), typeof(string), null, global::System.Data.MappingType.Element);
                this.columnStrataLine = new global::System.Data.DataColumn(FSeY6IIdODCnz.D("Àýþû²¡ÎÜïÚ\u0092·ÿ\u009d©½³\u0003\u008e¿ðò´µð¦¹\u0003\u008f×ðûÆ³§÷¨¶¹ü¿²"), typeof(int), null, global::System.Data.MappingType.Element);
                this.columnBaseName = new global::System.Data.DataColumn(FSeY6IIdODCnz.D("ÀýþûÏ·ù\u0084¹ý×ç¶õ\u0086¼ü\u0003Ç¿éÿ\u0006Ä¼¯÷úýö¬¹É¾ä"), typeof(string), null, global::System.Data.MappingType.Element);
                this.columnSiteImprovement = new global::System.Data.DataColumn(FSeY6IIdODCnz.D("\u0003ÇÔðö\u0002·¸\u008c·ÿ\u009d©½³\u0003ì¿éÿ÷õ\u0083¸õòòâù¬³¹öõÞ·"), typeof(string), null, global::System.Data.MappingType.Element);
                this.columnMaterial = new global::System.Data.DataColumn(FSeY6IIdODCnz.D("°ýξûí¤¯ðñ½ð½Èòî¬µ¸ÿ"), typeof(string), null, global::System.Data.MappingType.Element);
                this.columnBankCut = new global::System.Data.DataColumn(FSeY6IIdODCnz.D("Àýþû³¾÷÷\u0080·£³ü\u0003Æà²ÿÀ¯úý\u0004û÷Á"), typeof(double), null, global::System.Data.MappingType.Element);
                this.columnFillSupplied = new global::System.Data.DataColumn(FSeY6IIdODCnz.D("³¼ò²¹øß¶ò±·\u0001û¶ï·¿Í¦À÷\u0086·¾Æô"), typeof(double), null, global::System.Data.MappingType.Element);
                this.columnFillRequired = new global::System.Data.DataColumn(FSeY6IIdODCnz.D("³¼ò²¹øß¶ò\u0002·¿é¼øé²ø¬Îöð¦³"), typeof(double), null, global::System.Data.MappingType.Element);
                this.columnAreaCut = new global::System.Data.DataColumn(FSeY6IIdODCnz.D("°¬Í²÷üä°°½\u0001Æ÷þ¬ºÐ¬ú½Ï÷½"), typeof(double), null, global::System.Data.MappingType.Element);
                this.columnAreaFill = new global::System.Data.DataColumn(FSeY6IIdODCnz.D("°¬Í²÷üä°°½\u0002ÉôïûÀðô¦¶ýÍòú"), typeof(double), null, global::System.Data.MappingType.Element);
                this.columnArea = new global::System.Data.DataColumn(FSeY6IIdODCnz.D("°¬Í²÷üä°°½"), typeof(double), null, global::System.Data.MappingType.Element);
                this.columnAreaOnGrade = new global::System.Data.DataColumn(FSeY6IIdODCnz.D("°¬Í²÷üä°°½\u0001×¾ø·¶Ï÷½"), typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAOI);
                base.Columns.Add(this.columnStrataLine);
                base.Columns.Add(this.columnBaseName);
                base.Columns.Add(this.columnSiteImprovement);
                base.Columns.Add(this.columnMaterial);
                base.Columns.Add(this.columnBankCut);
                base.Columns.Add(this.columnFillSupplied);
                base.Columns.Add(this.columnFillRequired);
                base.Columns.Add(this.columnAreaCut);
                base.Columns.Add(this.columnAreaFill);
                base.Columns.Add(this.columnArea);
                base.Columns.Add(this.columnAreaOnGrade);
                this.columnStrataLine.Caption = FSeY6IIdODCnz.D("¸ËÍòÏ²¬ë±ò");
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public IndividualRegionMassEarthworksRow NewIndividualRegionMassEarthworksRow() {
                return ((IndividualRegionMassEarthworksRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IndividualRegionMassEarthworksRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(IndividualRegionMassEarthworksRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.rk != null)) {
                    this.rk(this, new IndividualRegionMassEarthworksRowChangeEvent(((IndividualRegionMassEarthworksRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.rj != null)) {
                    this.rj(this, new IndividualRegionMassEarthworksRowChangeEvent(((IndividualRegionMassEarthworksRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.rm != null)) {
                    this.rm(this, new IndividualRegionMassEarthworksRowChangeEvent(((IndividualRegionMassEarthworksRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.rl != null)) {
                    this.rl(this, new IndividualRegionMassEarthworksRowChangeEvent(((IndividualRegionMassEarthworksRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveIndividualRegionMassEarthworksRow(IndividualRegionMassEarthworksRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
