/*
 * Shows a dialog listing circuit-diagram symbols on the inner boards of each cabinet and hands
 * back the one row the user picks. On load, if no records were supplied, it reads symbol records
 * and an address map from the database at DbPath. It then walks the cabinets, keeping primaries
 * that have a paired device and devices with no paired primary, each only if its catalog entry has
 * a circuit file path. The grid binds to a deduplicated copy of those records, and OK or a
 * double-click on a data row stores the selection in SelectedRecords and closes with OK.
 */
using EVNETO.Cabinet;
using EVNETO.Catalog;
using EVNETO.Common.SQLite;
using EVNETO.GUI;
using EVNETO.PageObject;
using EVNETO.Report;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static EVNETO.PageObject.AddressAreaTableData;

namespace EVNETO.Command.Circuit
{
	public partial class FormCircuitShape : FormBase
	{
		public FormCircuitShape(string dbPath)
		{
			InitializeComponent();

			SetDoubleBuffer(dgvCircuitShapes, true);

			// A null path is stored as an empty string, so DbPath is never null.
			DbPath = dbPath ?? string.Empty;

		}

		/// <summary>
		/// If a caller sets this before the form loads, the database is not read and these records
		/// are shown instead.
		/// </summary>
		internal BindingList<CircuitShapeRecord> CircuitShapeRecords { get; set; }

		internal IEnumerable<CircuitShapeRecord> SelectedRecords { get; set; }

		internal string DbPath { private get; set; } = string.Empty;

		private bool IsHidingColumn(DataGridViewColumn txtclm)
		{
			return txtclm != null && txtclm.HeaderText.StartsWith("@");
		}

		private void InitializeControls()
		{
			InitializeDgvCircuitShape();
		}
		private void InitializeDgvCircuitShape()
		{
			if (CircuitShapeRecords == null)
				CreateCircuitCatalogShapeRecords();

			dgvCircuitShapes.RowHeadersVisible = false;
			// Without this the grid would add columns for every record property; only the designer
			// columns, bound by DataPropertyName, are shown.
			dgvCircuitShapes.AutoGenerateColumns = false;

			foreach (DataGridViewColumn column in dgvCircuitShapes.Columns)
			{
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			var bindingSource = new BindingSource();
			// The grid gets a new list built with Distinct, so records equal by
			// CircuitShapeRecord's equality appear once, and later changes to CircuitShapeRecords
			// are not shown.
			bindingSource.DataSource = new BindingList<CircuitShapeRecord>(CircuitShapeRecords.Distinct().ToList());
			dgvCircuitShapes.DataSource = bindingSource;
		}

		/// <summary>
		/// 回路図シンボルのデータソースを作成する
		/// </summary>
		private int CreateCircuitCatalogShapeRecords()
		{
			int count = 0;
			CircuitShapeRecords = new BindingList<CircuitShapeRecord>();

			var symbolDataSource = new PageSymbolDataSource(DbPath, true);
			var symbolRecords = symbolDataSource.GetDeviceGroups(null)
				.SelectMany(group => group.GetRecords());

			AddressDataMap addressMap;
			// The connection is closed once the address map is built; later lookups use only the
			// map.
			using (DBConnection conn = new DBConnection(DbPath, true))
			{
				var addressAreaTableData = new AddressAreaTableData(conn);

				addressMap = addressAreaTableData.QueryAddressMap(symbolRecords);
			}

			var cabinetManager = CabinetManager.GetManager(DbPath, true);

			foreach (var cabinet in cabinetManager.CabinetShapes)
			{
				if (cabinet == null)
					continue;

				// Boards in a dummy cabinet are added in enumeration order, with empty face and
				// cabinet names.
				if (cabinet.IsDummy)
				{
					foreach (var innter in cabinet)
					{
						count += AddCircuitCatalogShapeRecords(addressMap, cabinetManager, innter);
					}
				}
				else
				{
					var cabinetName = cabinet.Name;
					// Boards are grouped by face in dictionary order, then sorted by name, so a
					// board whose face is not a key is never listed.
					foreach (var kv in CabinetShape.FaceStringDict)
					{
						var faceName = kv.Value;
						foreach (var innter in cabinet.Where(x => x.Face == kv.Key).OrderBy(b => b.Name))
						{
							count += AddCircuitCatalogShapeRecords(addressMap, cabinetManager, innter, faceName, cabinetName);
						}
					}
				}
			}

			return count;
		}
		/// <summary>
		/// 回路図シンボルのデータソースを作成する
		/// </summary>
		int AddCircuitCatalogShapeRecords(AddressDataMap addressMap, CabinetManager cabiMgr, InnerBoard board, string? faceName = null, string? cabinetName = null)
		{
			int count = 0;
			if (board == null)
				return 0;

			string innerBoardName = board.Name;

			var records = cabiMgr.GetSymbolRecordsFromInnerBoard(board);

			var primaries = records.Where(x => x.SymbolGroupType == SymbolGroupType.Primary);
			// Only devices on the board's own page node can pair with a primary.
			var devices = records.Where(x => x.SymbolGroupType == SymbolGroupType.Device && x.PageNodeId == board.PageNodeId);

			// Each primary maps to its first paired device, or null if none; ToDictionary throws
			// if two primaries are equal keys.
			var relationMap = primaries.ToDictionary(
				c => c,
				c => devices.FirstOrDefault(d => CabinetManager.IsPairSymbol(c, d))
			);

			// プライマリ/親 シンボル
			var mappedPrimaryRecords = relationMap.Keys;
			foreach (var primRec in primaries)
			{
				CircuitShapeRecord rec = new CircuitShapeRecord(primRec);
				rec.Address = addressMap.GetAddress(primRec.PageNodeId, primRec.Handle);
				rec.CabinetName = cabinetName ?? string.Empty;
				rec.FaceName = faceName ?? string.Empty;
				rec.InnerBoardName = innerBoardName ?? string.Empty;
				rec.CircuitPath = CatalogShapeRecord.Load(primRec)?.CircuitFile;

				// A primary needs both a circuit file and a paired device to be listed.
				if (!string.IsNullOrEmpty(rec.CircuitPath) && relationMap[primRec] != null)
				{
					CircuitShapeRecords.Add(rec);
					++count;
				}

			}


			// デバイス子シンボル

			foreach (var device in devices)
			{
				// This checks against every primary, so a device paired with a primary that had no
				// circuit file is not listed either.
				bool isRelated = mappedPrimaryRecords.Any(p => CabinetManager.IsPairSymbol(p, device));
				if (!isRelated)
				{
					CircuitShapeRecord rec = new CircuitShapeRecord(device);
					rec.Address = addressMap.GetAddress(device.PageNodeId, device.Handle);
					rec.CabinetName = cabinetName ?? string.Empty;
					rec.FaceName = faceName ?? string.Empty;
					rec.InnerBoardName = innerBoardName ?? string.Empty;
					rec.CircuitPath = CatalogShapeRecord.Load(device)?.CircuitFile;

					if (!string.IsNullOrEmpty(rec.CircuitPath))
					{
						CircuitShapeRecords.Add(rec);
						++count;
					}
				}
			}
			return count;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			InitializeControls();
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// MultiSelect is off, so in practice this rejects having no row selected.
			if (dgvCircuitShapes.SelectedRows.Count != 1)
			{
				MessageBox.Show("回路図シンボルを１つ選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			else
			{
				var selectedRecords = new List<CircuitShapeRecord>();
				foreach (DataGridViewRow row in dgvCircuitShapes.SelectedRows)
				{
					if (row.DataBoundItem is CircuitShapeRecord record)
					{
						selectedRecords.Add(record);
					}
				}
				SelectedRecords = selectedRecords;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void dgvCircuitShapes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A double-click on the column header gives RowIndex -1 and is ignored.
			if (e.RowIndex < 0)
				return;
			btnOK_Click(sender, e);
		}
	}
}
