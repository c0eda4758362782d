using System;
using System.Data;
using System.CodeDom.Compiler;

namespace Takeoff.Reports {
	public partial class QuantitiesDataSet : DataSet, IQuantitiesDataSet {
			
		public partial class TopsoilVolumeStrippingDataTable : TypedTableBase<TopsoilVolumeStrippingRow> {
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			public event TopsoilVolumeStrippingRowChangeEventHandler TopsoilVolumeStrippingRowChanged {
				add {
					this.qp += value;
				}
				remove {
					this.qp -= value;
				}
			}
			
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			public event TopsoilVolumeStrippingRowChangeEventHandler TopsoilVolumeStrippingRowDeleting {
				add {
					this.qq += value;
				}
				remove {
					this.qq -= value;
				}
			}
			
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			public event TopsoilVolumeStrippingRowChangeEventHandler TopsoilVolumeStrippingRowDeleted {
				add {
					this.qr += value;
				}
				remove {
					this.qr -= value;
				}
			}

			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			public void AddTopsoilVolumeStrippingRow(TopsoilVolumeStrippingRow row) {
				this.Rows.Add(row);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			public TopsoilVolumeStrippingRow AddTopsoilVolumeStrippingRow(string Name, string Material, string Richness, double BankAvailable, double Loose, double BankContribution) {
				TopsoilVolumeStrippingRow rowTopsoilVolumeStrippingRow = ((TopsoilVolumeStrippingRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						Name,
						Material,
						Richness,
						BankAvailable,
						Loose,
						BankContribution};
				rowTopsoilVolumeStrippingRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowTopsoilVolumeStrippingRow);
				return rowTopsoilVolumeStrippingRow;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			public override DataTable Clone() {
				TopsoilVolumeStrippingDataTable cln = ((TopsoilVolumeStrippingDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			protected override DataTable CreateInstance() {
				return new TopsoilVolumeStrippingDataTable();
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			internal void InitVars() {
				this.columnName = base.Columns["Name"];
				this.columnMaterial = base.Columns["Material"];
				this.columnRichness = base.Columns["Richness"];
				this.columnBankAvailable = base.Columns["BankAvailable"];
				this.columnLoose = base.Columns["Loose"];
				this.columnBankContribution = base.Columns["BankContribution"];
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			private void InitClass() {
				this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnName);
				this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnMaterial);
				this.columnRichness = new DataColumn("Richness", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnRichness);
				this.columnBankAvailable = new DataColumn("BankAvailable", typeof(double), null, MappingType.Element);
				base.Columns.Add(this.columnBankAvailable);
				this.columnLoose = new DataColumn("Loose", typeof(double), null, MappingType.Element);
				base.Columns.Add(this.columnLoose);
				this.columnBankContribution = new DataColumn("BankContribution", typeof(double), null, MappingType.Element);
				base.Columns.Add(this.columnBankContribution);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			public TopsoilVolumeStrippingRow NewTopsoilVolumeStrippingRow() {
				return ((TopsoilVolumeStrippingRow)(this.NewRow()));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new TopsoilVolumeStrippingRow(builder);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			protected override System.Type GetRowType() {
				return typeof(TopsoilVolumeStrippingRow);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			protected override void OnRowChanged(DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.qp != null)) {
					this.qp(this, new TopsoilVolumeStrippingRowChangeEvent(((TopsoilVolumeStrippingRow)(e.Row)), e.Action));
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			protected override void OnRowChanging(DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.qo != null)) {
					this.qo(this, new TopsoilVolumeStrippingRowChangeEvent(((TopsoilVolumeStrippingRow)(e.Row)), e.Action));
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			protected override void OnRowDeleted(DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.qr != null)) {
					this.qr(this, new TopsoilVolumeStrippingRowChangeEvent(((TopsoilVolumeStrippingRow)(e.Row)), e.Action));
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			protected override void OnRowDeleting(DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.qq != null)) {
					this.qq(this, new TopsoilVolumeStrippingRowChangeEvent(((TopsoilVolumeStrippingRow)(e.Row)), e.Action));
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
			public void RemoveTopsoilVolumeStrippingRow(TopsoilVolumeStrippingRow row) {
				this.Rows.Remove(row);
			}
		}
	}
}
