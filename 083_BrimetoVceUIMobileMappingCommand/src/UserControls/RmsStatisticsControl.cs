/*
 * Shows the statistic values of one RMS-entry container in a sortable list. Assigning RmsEntries
 * puts a single combo item wrapping the container and selects it, and that selection makes the
 * combo handler rebuild the list rows from StatisticValues in the project's linear unit. Choosing
 * a row stores its RmsEntry and raises RmsEntrySelectionChanged, while the combo handler raises
 * RmsGroupSelectionChanged. Project must be set before a non-empty container is assigned, because
 * building rows reads Project.Units.Linear.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.UI.MobileMappingCommands.UserControls
{
	public partial class RmsStatisticsControl : UserControl
	{
		private readonly ListViewColumnSorter columnSorter;
		public RmsStatisticsControl()
		{
			InitializeComponent();

			columnSorter = new ListViewColumnSorter();
			lsChunks.ListViewItemSorter = columnSorter;

			comboBoxRms.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
		}

		public event EventHandler RmsEntrySelectionChanged;
		public event EventHandler RmsGroupSelectionChanged;

		public IContainRmsEntries RmsEntries
		{
			get { return rmsEntries; }
			set { SetRmsEntries(value); }
		}

		public Project Project { get; set; }

		public RmsEntry SelectedRmsEntry { get; set; }

		private IContainRmsEntries rmsEntries;
		private void SetRmsEntries(IContainRmsEntries rmsEntries)
		{
			this.rmsEntries = rmsEntries;

			// On null or empty input the field is still replaced, but the combo box and list keep
			// their earlier contents.
			if (rmsEntries == null || !rmsEntries.StatisticValues.Any())
			{
				return;
			}

			//// Populate the combo-box.
			comboBoxRms.BeginUpdate();
			comboBoxRms.Items.Clear();

			ListViewItem item = new ListViewItem(this.rmsEntries.ToString());
			item.Tag = this.rmsEntries;
			comboBoxRms.Items.Add(item);

			// After Clear the index is -1, so setting 0 raises ComboBox_SelectedIndexChanged at
			// once, and that builds the list.
			comboBoxRms.SelectedIndex = 0;

			comboBoxRms.EndUpdate();
		}

		private ListViewItem GetListViewItem(RmsEntry rmsEntry, ILinear distanceDisplayKind)
		{
			var listViewItem = new ListViewItem(rmsEntry.GetFormattedValues(distanceDisplayKind, false)) {Tag = rmsEntry};

			return listViewItem;
		}

		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var selectedItem = (sender as ComboBox)?.SelectedItem as ListViewItem;
			if (selectedItem == null)
			{
				return;
			}

			lsChunks.BeginUpdate();
			lsChunks.Items.Clear();
			if (rmsEntries == null)
			{
				return;
			}

			// Each statistic value becomes a row whose texts come from GetFormattedValues and
			// whose Tag holds the entry.
			ListViewItem[] items = rmsEntries.StatisticValues.Select(GetItem).ToArray();
			lsChunks.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			lsChunks.EndUpdate();

			lsChunks.Items.AddRange(items);

			// The sender passed is the container stored in the combo item's Tag, and the event
			// args are null.
			RmsGroupSelectionChanged?.Invoke(selectedItem.Tag, null);
		}

		public virtual void lsChunks_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lsChunks.SelectedItems.Count == 0)
			{
				return;
			}

			// Only the first selected row counts, and an empty selection leaves SelectedRmsEntry
			// unchanged.
			SelectedRmsEntry = (RmsEntry)lsChunks.SelectedItems[0].Tag;
			RmsEntrySelectionChanged?.Invoke(SelectedRmsEntry, EventArgs.Empty);
		}

		/// <summary>
		/// A new column sorts ascending and further clicks on it toggle the order. At start the
		/// sorter holds column 0 with order None, so a first click on column 0 also gives
		/// ascending.
		/// </summary>
		private void lsChunks_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Determine if clicked column is already the column that is being sorted.
			if (e.Column == columnSorter.SortColumn)
			{
				// Reverse the current sort direction for this column.
				if (columnSorter.Order == SortOrder.Ascending)
				{
					columnSorter.Order = SortOrder.Descending;
				}
				else
				{
					columnSorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				// Set the column number that is to be sorted; default to ascending.
				columnSorter.SortColumn = e.Column;
				columnSorter.Order = SortOrder.Ascending;
			}

			// Perform the sort with these new sort options.
			lsChunks.Sort();
		}

		private ListViewItem GetItem(RmsEntry value)
		{
			return GetListViewItem(value, Project.Units.Linear);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Compares list rows by the text of SortColumn, case-insensitively, so numbers sort as
		/// text: "10" comes before "9".
		/// </summary>
		private class ListViewColumnSorter : IComparer
		{
			private const string FirstPinnedName = "PinnedRowA";
			private const string SecondPinnedName = "PinnedRowB";

			private readonly CaseInsensitiveComparer comparer;

			public ListViewColumnSorter()
			{
				SortColumn = 0;
				Order = SortOrder.None;
				comparer = new CaseInsensitiveComparer();
			}

			public int SortColumn { get; set; }

			public SortOrder Order { get; set; }

			public int Compare(object x, object y)
			{
				var itemX = (ListViewItem)x;
				var itemY = (ListViewItem)y;
				string nameX = itemX.SubItems[0].Text;
				string nameY = itemY.SubItems[0].Text;

				// Pinned rows always stay on top, regardless of the sort order.
				if (nameX == FirstPinnedName)
				{
					// Rows named PinnedRowA come first and rows named PinnedRowB second in either
					// direction. For rows "x", "PinnedRowB" and "PinnedRowA" the order is
					// PinnedRowA, PinnedRowB, x.
					return nameY == FirstPinnedName ? 0 : -1;
				}
				if (nameY == FirstPinnedName)
				{
					return 1;
				}
				if (nameX == SecondPinnedName)
				{
					return nameY == SecondPinnedName ? 0 : -1;
				}
				if (nameY == SecondPinnedName)
				{
					return 1;
				}

				int result = comparer.Compare(itemX.SubItems[SortColumn].Text, itemY.SubItems[SortColumn].Text);
				if (Order == SortOrder.Ascending)
				{
					return result;
				}
				if (Order == SortOrder.Descending)
				{
					return -result;
				}
				// With order None every pair compares equal.
				return 0;
			}
		}
	}
}
