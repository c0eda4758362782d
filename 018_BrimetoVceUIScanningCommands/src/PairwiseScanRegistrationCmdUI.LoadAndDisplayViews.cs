/*
 * Sets up the pairwise scan registration screen and its three scan view windows. OnLoad binds and
 * formats two station grids, subscribes to view-save, selection and point-change events, then
 * calls DisplayViews among its other setup steps. DisplayViews runs its work once per instance: it
 * shows a modeless loading message and saves the current view set. It then tries to restore a
 * saved set and pick out result, reference and moving windows from it. If that fails or any window
 * is missing, FindExistingDisplayWindows builds all three as new tabs. Finally, lb, lc and ld are
 * linked from the reference window's id to the moving window's id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.Scanning;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Procedures;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Procedures;
using Brimeto.Vce.Core.Units;
using Brimeto.Vce.Core.Units.Formatters;
using Brimeto.Vce.Data.ComputationEngine2;
using Brimeto.Vce.Results;
using Brimeto.Vce.Scanning.ScanRegistration;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.CommandManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.DockableControls;
using Brimeto.Vce.UI.Controls.ListControls;
using Brimeto.Vce.UI.Controls.ListControls.BasicDisplayControls;
using Brimeto.Vce.UI.DisplayWindowManager;
using Brimeto.Vce.UI.Features;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.StatusControl;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.ViewModel;
using NavigateDirection = Brimeto.Vce.UI.Controls.NavigateDirection;
using ScanStationLocation = Brimeto.Vce.Scanning.ScanRegistration.ScanStationLocation;
using Cursors = Brimeto.Vce.UI.Controls.Cursors;
using Comment = Brimeto.Sdk.Comments.Comment;
using System.Numerics;
using Brimeto.Vce.GraphicsEngine2D;

namespace Brimeto.Vce.UI.ScanningCommands
{
	public partial class PairwiseScanRegistrationCmdUI : ScanningCommandUI
	{
		#region Overrides

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// aw fires ca every 500 milliseconds once it is started; nothing in this method starts
			// it.
			aw.Interval = 500;
			aw.Tick += ca;

			// kc and kd are the same collections that FindExistingDisplayWindows later reads
			// serial numbers from.
			ks.DataSource = kc;
			kt.DataSource = kd;

			// setup the columns
			ks.Columns[ScanRegistrationDataController.StationDescriptionHeader].DisplayIndex = 0;
			// Columns are looked up by header constant and used directly, so each named column
			// must exist once the data source is bound.
			ks.Columns[ScanRegistrationDataController.cUsedHeader].DisplayIndex = 1;
			ks.Columns[ScanRegistrationDataController.cInitialPositionSetHeader].DisplayIndex = 2;
			ks.Columns[ScanRegistrationDataController.StationDescriptionHeader].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

			// Both icon-style columns share the fixed width ImagePNG.ns, while the description
			// column sizes itself to its cells.
			ks.Columns[ScanRegistrationDataController.cUsedHeader].Width = ImagePNG.ns;
			ks.Columns[ScanRegistrationDataController.cUsedHeader].HeaderText = StrongTypedStringTable.ScanRegistrationCmdUI_isEnable_Text;
			ks.Columns[ScanRegistrationDataController.cUsedHeader].ToolTipText = StrongTypedStringTable.ScanRegistrationCmdUI_isEnable_Tooltip;
			ks.Columns[ScanRegistrationDataController.cUsedHeader].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			ks.Columns[ScanRegistrationDataController.cUsedHeader].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

			ks.Columns[ScanRegistrationDataController.cInitialPositionSetHeader].Width = ImagePNG.ns;
			ks.Columns[ScanRegistrationDataController.cInitialPositionSetHeader].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			ks.Columns[ScanRegistrationDataController.cInitialPositionSetHeader].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// setup the columns
			kt.Columns[ScanRegistrationDataController.StationDescriptionHeader].DisplayIndex = 0;
			// The second grid has the same layout as the first, except that its third column is
			// the order column instead of the initial-position column.
			kt.Columns[ScanRegistrationDataController.cUsedHeader].DisplayIndex = 1;
			kt.Columns[ScanRegistrationDataController.cOrderHeader].DisplayIndex = 2;
			kt.Columns[ScanRegistrationDataController.StationDescriptionHeader].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

			kt.Columns[ScanRegistrationDataController.cUsedHeader].Width = ImagePNG.ns;
			kt.Columns[ScanRegistrationDataController.cUsedHeader].HeaderText = StrongTypedStringTable.ScanRegistrationCmdUI_isEnable_Text;
			kt.Columns[ScanRegistrationDataController.cUsedHeader].ToolTipText = StrongTypedStringTable.ScanRegistrationCmdUI_isEnable_Tooltip;
			kt.Columns[ScanRegistrationDataController.cUsedHeader].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			kt.Columns[ScanRegistrationDataController.cUsedHeader].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

			kt.Columns[ScanRegistrationDataController.cOrderHeader].Width = ImagePNG.ns;
			kt.Columns[ScanRegistrationDataController.cOrderHeader].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			kt.Columns[ScanRegistrationDataController.cOrderHeader].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

			ks.RowHeadersVisible = false;
			kt.RowHeadersVisible = false;

			// The before and after handlers bracket the application's save-all-views action.
			UIEvents.BeforeUISaveAllViewWindows += mj;
			UIEvents.AfterUISaveAllViewWindows += mk;

			GlobalSelection.SelectionEdited += ml;
			// All three point-change sources report to the one handler mu.
			lb.PointChanged += mu;
			lc.PointChanged += mu;
			ld.PointChanged += mu;

			bp();
			CommandContainer.DefineListOfStationsToAnalyze();

			// DisplayViews may set ZoomOnLoad to true when it builds fresh windows, so nh and bu
			// run with that value before it is reset to false below.
			DisplayViews();
			nh(null);

			ActiveControl = lb;
			bu();

			ZoomOnLoad = false;
			mg();

			bt();
		}

		public void DisplayViews()
		{
			// lv is set only after a successful pass, so an early return below leaves it false and
			// a later call tries again.
			if (lv)
				return;

			using (PostWaitCursor cursor = new PostWaitCursor())
			{
				Form ultraWindow = BrimetoOffice.TheOffice.MainWindow.Form;
				string caption = BrimetoOffice.TheOffice.ProductInfo.ProductName;
				string text = StrongTypedStringTable.ScanRegistration_Loading_Scan_Views;
				Icon icon = BrimetoOffice.TheOffice.ProductInfo.ProductIcon;
				// The loading message is modeless so the view work can continue while it is
				// visible; it is hidden and disposed on every exit path inside the using block.
				Form d = VceMessageBox.ShowModeless(ultraWindow, text, caption, icon);
				Point location = d.Location;
				// Shifts the message up and left by its own size. For example, a 300 by 100 box at
				// (800, 500) moves to (500, 400).
				location.X -= d.Width;
				location.Y -= d.Height;
				d.Location = location;
				ultraWindow.Invalidate();

				bool ZoomToScanData;
				// close and find the scan views.
				IViewManager vm = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
				UltraTabbedMdiManager tabbedMdiManager = BrimetoOffice.TheOffice.MainWindow.AppMdiManager;

				vm.SetBrowserFormVisibility(show: false);
				// The current layout is saved before BeginUpdate, so tab changes made after that
				// point are not part of the saved set.
				vm.SaveViewSet(BrimetoOffice.TheOffice.CurrentProject.FileName, localSaveEnabled: true, show: true);
				tabbedMdiManager.BeginUpdate();
				ZoomToScanData = false;

				// With no fallback to defaults, a project without a matching saved set makes this
				// call report false, and the windows are then built from scratch.
				if (!vm.RestoreViewSet(BrimetoOffice.TheOffice.CurrentProject.FileName + ".ReportListFormSettingss",
					    returnToDefaultIfNoSettings: false))
				{
					if (!FindExistingDisplayWindows(vm, tabbedMdiManager))
					{
						tabbedMdiManager.EndUpdate();
						d.Hide();
						d.Dispose();
						// kg is set to true on every exit path that closes the loading message,
						// whether or not windows were found.
						kg = true;
						return;
					}

					ZoomToScanData = true;
					ZoomOnLoad = true;
				}
				else
				{
					IViewWindow[] views = vm.Views;
					for (int i = 0; i < views.Length; i++)
					{
						IViewWindow viewWindow = views[i];
						ScanRegistrationWindow temp;

						// Windows of other types in the restored set are ignored.
						if ((temp = viewWindow as ScanRegistrationWindow) != null)
						{
							if (temp.RegistrationWindowType == ScanWindowType.Moving)
							{
								km = viewWindow as ScanRegistrationWindow;
							}
							else if (temp.RegistrationWindowType == ScanWindowType.Reference)
							{
								kl = viewWindow as ScanRegistrationWindow;
							}
							else if (temp.RegistrationWindowType == ScanWindowType.Result)
							{
								kk = viewWindow as ScanRegistrationWindow;
							}
							else if (temp.RegistrationWindowType == ScanWindowType.UnKnow)
							{
								// Windows without a stored type are classified by title prefix.
								// StartsWith is used because titles may carry a " - " suffix added
								// when they were built. The type is then written back, so a later
								// pass can match on type alone.
								if (((Form) viewWindow).Text
								    .StartsWith(StrongTypedStringTable.ScanRegistration_Moving_Scans))
								{
									km = viewWindow as ScanRegistrationWindow;
									km.RegistrationWindowType = ScanWindowType.Moving;
								}
								else if (((Form) viewWindow).Text
								         .StartsWith(StrongTypedStringTable.ScanRegistration_Reference_Scans))
								{
									kl = viewWindow as ScanRegistrationWindow;
									kl.RegistrationWindowType = ScanWindowType.Reference;
								}
								else if (((Form) viewWindow).Text
								         .StartsWith(StrongTypedStringTable.ScanRegistration_Results_View))
								{
									kk = viewWindow as ScanRegistrationWindow;
									kk.RegistrationWindowType = ScanWindowType.Result;
								}
							}
						}
					}

					// If even one of the three windows is missing, all three are rebuilt,
					// replacing any that were found.
					if (km == null || kl == null || kk == null)
					{
						//setup windows
						if (!FindExistingDisplayWindows(vm, tabbedMdiManager))
						{
							tabbedMdiManager.EndUpdate();
							d.Hide();
							d.Dispose();
							kg = true;
							return;
						}

						ZoomToScanData = true;
						ZoomOnLoad = true;
					}

					mb(this, new EventArgs());
				}

				// ZoomToScanData is true only when the windows were newly built, not when a
				// restored set supplied all three.
				CommandContainer.UpdateRegistrationViews(ZoomToScanData);

				tabbedMdiManager.EndUpdate();
				d.Hide();
				d.Dispose();
				kg = true;
			}

			lv = true;

			// kl and km are non-null here, because every path that leaves either one unset returns
			// before this point.
			lb.FromViewGuid = kl.UniqueId;
			lc.FromViewGuid = kl.UniqueId;
			ld.FromViewGuid = kl.UniqueId;
			lb.ToViewGuid = km.UniqueId;
			lc.ToViewGuid = km.UniqueId;
			ld.ToViewGuid = km.UniqueId;
		}

		#endregion
		private bool FindExistingDisplayWindows(IViewManager vm, UltraTabbedMdiManager tabbedMdiManager)
		{
			List<uint> selectedPreList = new List<uint>();
			List<uint> selectedPostList = new List<uint>();
			// Collects the serial number of every station in each of the two bound lists.
			foreach (ScanRegistrationStationInfo sri in kc)
			{
				selectedPreList.Add(sri.GetSerialNumber());
			}

			foreach (ScanRegistrationStationInfo sri in kd)
			{
				selectedPostList.Add(sri.GetSerialNumber());
			}

			// Tab settings are reset before the three new tabs are added, so they start from a
			// known layout.
			tabbedMdiManager.ResetTabSettings();

			// determine the existing filter. If the current view has anything other than all visible
			// then use it instead of the default filter to restore the scan registration display windows
			UInt32 tabViewFilter = (uint) ViewObjectTypes.eAllVisible;

			Form activeView = vm.ActiveView;
			if (activeView is IUseViewFilter)
			{
				tabViewFilter = ((IUseViewFilter) activeView).ViewFilter;
			}

			WorldView worldView =
				(WorldView) BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(
					MandatoryContainers.WorldView);

			// Only the first window is checked for null; a null result returns false before any of
			// the three window fields is assigned.
			IViewWindow window = vm.AddViewWindow(DisplayWindow.ScanRegistrationViewGUID);
			if (window == null)
			{
				return false;
			}

			kk = window as ScanRegistrationWindow;
			kk.RegistrationWindowType = ScanWindowType.Result;
			kk.ConnectToView(worldView, tabViewFilter);
			((Form) kk).Activate();
			tabbedMdiManager.ActiveTab.Text = StrongTypedStringTable.ScanRegistration_Results_View;
			((Form) window).Text = StrongTypedStringTable.ScanRegistration_Results_View;
			vm.SetTabSettings(tabbedMdiManager.ActiveTab.Settings, false);

			// The results tab is kept so it can be reactivated after the reference tab is moved
			// away.
			MdiTab activeTab = tabbedMdiManager.ActiveTab;
			// The reference tab gets a derived color from the tool settings, with white as the
			// fallback, as its normal color, and the raw setting as its selected color.
			Color movingColor =
				ColorUtility.GetSelectedColorFromToolSettings(InputSettings.ReferenceScanColor, Color.White);
			Color referenceColor = InputSettings.ReferenceScanColor;
			window = vm.AddViewWindow(DisplayWindow.ScanRegistrationViewGUID);
			kl = window as ScanRegistrationWindow;
			kl.RegistrationWindowType = ScanWindowType.Reference;
			kl.ConnectToView(worldView, tabViewFilter);
			((Form) kl).Activate();

			tabbedMdiManager.ActiveTab.Text = StrongTypedStringTable.ScanRegistration_Reference_Scans;
			((Form) window).Text = StrongTypedStringTable.ScanRegistration_Reference_Scans;

			if (InputSettings.DisplayScansInViewTitle)
			{
				// The optional suffix takes kq's text; the moving window below uses kr's text the
				// same way.
				tabbedMdiManager.ActiveTab.Text += " - " + kq.Text;
				((Form) window).Text += " - " + kq.Text;
			}


			kl.TabColor = movingColor;
			kl.TabSelectedColor = referenceColor;
			vm.SetTabSettings(tabbedMdiManager.ActiveTab.Settings, movingColor, referenceColor, shouldExpandGroup: false,
				forceStackView: true);
			// The reference tab moves into a new horizontal group placed before the first group;
			// the results tab is then made active again.
			tabbedMdiManager.ActiveTab.MoveToNewGroup(tabbedMdiManager.TabGroups[0],
				RelativePosition.Before, Orientation.Horizontal);
			activeTab.Activate();

			// The moving window's colors are derived from the moving-scan setting in the same way
			// as the reference window's.
			movingColor =
				ColorUtility.GetSelectedColorFromToolSettings(InputSettings.MovingScanColor, Color.White);
			referenceColor = InputSettings.MovingScanColor;
			window = vm.AddViewWindow(DisplayWindow.ScanRegistrationViewGUID);
			km = window as ScanRegistrationWindow;

			km.RegistrationWindowType = ScanWindowType.Moving;
			km.ConnectToView(worldView, tabViewFilter);
			((Form) km).Activate();

			tabbedMdiManager.ActiveTab.Text = StrongTypedStringTable.ScanRegistration_Moving_Scans;
			((Form) window).Text = StrongTypedStringTable.ScanRegistration_Moving_Scans;
			if (InputSettings.DisplayScansInViewTitle)
			{
				tabbedMdiManager.ActiveTab.Text += " - " + kr.Text;
				((Form) window).Text += " - " + kr.Text;
			}

			km.TabColor = movingColor;
			km.TabSelectedColor = referenceColor;

			vm.SetTabSettings(tabbedMdiManager.ActiveTab.Settings, movingColor, referenceColor, shouldExpandGroup: false,
				forceStackView: true);
			// The moving tab goes into a new vertical group after the first group.
			tabbedMdiManager.ActiveTab.MoveToNewGroup(tabbedMdiManager.TabGroups[0], RelativePosition.After,
				Orientation.Vertical);
			return true;
		}
	}
}
