/*
 * Manages the load, cleanup and target selection of a control-point registration panel. On load it
 * subscribes to model-deletion and project-unload events, prepares the targets grid and captures
 * the current project. Control points are built from the Points in the global selection into
 * m_MapCPsList, which the grid shows through a binding source, and selected ones can be removed
 * again, which also drops the highlight on their point-pair controls. Cleanup reverses the load
 * step: it detaches the events, disposes the point-pair controls and clears the shared lists and
 * selection fields. Because the grid reads m_MapCPsList, each change to that list is followed by a
 * binding reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Sdk.Geometry;
using Brimeto.Sde;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Enums;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability;
using Brimeto.Vce.UI.MobileMappingCommands.Utils;
using Brimeto.Vce.UI.Reports;
using Brimeto.Vce.UI.ScanningCommands;
using Brimeto.Vce.UI.UIManager;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using Brimeto.Vce.UI.UIManager.UIEvents;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration;

public partial class GeoReferencedControlPoints : UserControl
{
	/// <summary>
	/// Handlers are combined or removed in a compare-exchange retry loop: the new delegate is
	/// stored only if the field still holds the value read first, otherwise the loop runs again
	/// with the newer value, so concurrent subscriptions are not lost.
	/// </summary>
	public event EventHandler<TargetsValidatedEventArgs> TargetsValidated
	{
		add
		{
			EventHandler<TargetsValidatedEventArgs> eventHandler = this.m_TargetsValidated;
			EventHandler<TargetsValidatedEventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<TargetsValidatedEventArgs> value2 = (EventHandler<TargetsValidatedEventArgs>)Delegate.Combine(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange(ref this.m_TargetsValidated, value2, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}
		remove
		{
			EventHandler<TargetsValidatedEventArgs> eventHandler = this.m_TargetsValidated;
			EventHandler<TargetsValidatedEventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<TargetsValidatedEventArgs> value2 = (EventHandler<TargetsValidatedEventArgs>)Delegate.Remove(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange(ref this.m_TargetsValidated, value2, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}
	}

	private void InitializeOnLoad()
	{
		// The interval-scan request flag is set before the events and the grid are wired.
		this.m_GenerateIntervalScansRequested = true;
		AttachUIEventsHandler();
		InitializeDataGrid();
		// The project is read once here, so m_Project keeps the project that was current at load
		// time.
		m_Project = TheOffice.CurrentProject.VceCoreProject;
	}

	/// <summary>
	/// Passing false keeps the point-pair to control-point mapping while everything else is reset.
	/// Layout is resumed in the finally block even when an exception is logged and rethrown.
	/// </summary>
	public void Cleanup(bool clearMapCPInstanceAndTarget = true)
	{
		try
		{
			SuspendLayout();
			if (!IsDisposed)
			{
				DettachUIEventsHandler();
				// ToList copies the controls first, because disposing a control removes it from
				// its parent's Controls and would change the collection being enumerated.
				foreach (GeoreferencingPointPair item in flPointPairs.Controls.OfType<GeoreferencingPointPair>().ToList())
				{
					item.ToPoint.Controller.HidePickingParameters();
					PointPair_OnIndicatorEvent(item, on: true);
					item.Dispose();
				}
				ClearHighLight();
			}
			// These resets also run when the control is already disposed, so the fields are
			// cleared in either case.
			ResetTargetPicking();
			CleanAttachedScans(detachCurrentPickedPair: true);
			m_AdjustedTargets = null;
			m_MapCPsList = null;
			if (clearMapCPInstanceAndTarget)
			{
				m_RCPByPointPair.Clear();
			}
			m_SelectedControlPoint = null;
			if (flPointPairs != null && !flPointPairs.IsDisposed)
			{
				flPointPairs.Controls.Clear();
			}
		}
		catch (Exception ex)
		{
			Console.WriteLine(ex);
			throw;
		}
		finally
		{
			ResumeLayout();
		}
	}

	private void ClearHighLight()
	{
		TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(m_OverlayGuid);
	}

	/// <summary>
	/// The list and the dictionary are created on demand, so this can run after Cleanup has set the
	/// list to null.
	/// </summary>
	private void PickControlPointsFromMissionSelection()
	{
		Cursor.Current = Cursors.WaitCursor;
		CleanAttachedScans(detachCurrentPickedPair: false);
		Project project = TheOffice.CurrentProject.VceCoreProject;
		if (m_MapCPsList == null)
		{
			m_MapCPsList = new List<RegistrationControlPoint>();
		}
		if (m_RCPByPointPair == null)
		{
			m_RCPByPointPair = new Dictionary<GeoreferencingPointPair, RegistrationControlPoint>();
		}
		MobileMappingError val = default(MobileMappingError);
		if (EnableMultipleTargetPicking)
		{
			// num starts at the current list size, and the helper's last argument is true only
			// while num is zero. For example, with an empty list the first point is passed true;
			// num grows only when the helper returns a non-null list, so a point that yields null
			// leaves true for the next point.
			int num = ((m_MapCPsList != null && m_MapCPsList.Any()) ? m_MapCPsList.Count : 0);
			foreach (Point item in GlobalSelection.SelectedMembers(project).OfType<Point>())
			{
				List<(MobileMappingRun2, (ScanId, ScanId))> list = MissionRegistrationHelper.GetRefinedRelatedRuns(ref val, item, m_CurrentTrajectoryVersion, num == 0);
				if (list == null)
				{
					continue;
				}
				num++;
				if (list.Count == 0)
				{
					continue;
				}
				foreach (var item2 in list)
				{
					// Duplicates are skipped by point, run name and scan section, so a point
					// linked to two runs gives two entries.
					if (!ContainsControlPoint(item, item2.Item1.Name, item2.Item2))
					{
						m_MapCPsList.Add(new RegistrationControlPoint(item, null)
						{
							RunName = item2.Item1.Name,
							AssociatedScanSection = item2.Item2
						});
					}
				}
			}
		}
		else
		{
			// In single-target mode each point that passes IsPickablePoint is added without a run
			// or scan section, and no duplicate check is made.
			IEnumerable<Point> source = GlobalSelection.SelectedMembers(project).OfType<Point>().Where(IsPickablePoint);
			m_MapCPsList.AddRange(source.Select((Point point2) => new RegistrationControlPoint(point2, null)));
		}
		if (!m_MapCPsList.Any())
		{
			// val is set only through the helper's ref argument, so in single-target mode it keeps
			// its default value and the generic message is shown.
			if (val == MobileMappingError.ScansNotUpdated)
			{
				MessageBox.Show(StrongTable.GeoReferencedControlPoints_UpdateScansNeeded, Strings.Message, MessageBoxButtons.OK);
			}
			else
			{
				MessageBox.Show(StrongTable.GeoReferencedControlPoints_NoControlPointAdded, Strings.Message, MessageBoxButtons.OK);
			}
		}
		m_MapCPsList.Sort();
		Cursor.Current = Cursors.Default;
		dgSelectedMissionTargets.ClearSelection();
		m_MapCPsGridViewBindingSource.ResetBindings(false);
	}

	private void RemoveSelectedControlPoints()
	{
		// Each point pair is hidden with refresh: false, so the grid binding and the button state
		// are updated once after the loop.
		List<RegistrationControlPoint> list = SelectedControlPoints;
		if (list.Count <= 0)
		{
			return;
		}
		RegistrationControlPoint current = CurrentControlPoint;
		if (list.Count == 1 && !current.IsSame(list.First()))
		{
			HideActivePointPair(current, refresh: false);
		}
		else
		{
			foreach (RegistrationControlPoint item in list)
			{
				HideActivePointPair(item, refresh: false);
			}
		}
		m_MapCPsGridViewBindingSource.ResetBindings(false);
		UpdateCompteControlPointsButtonState();
	}

	private void HideActivePointPair(RegistrationControlPoint controlPoint, bool refresh)
	{
		CleanAttachedScans(detachCurrentPickedPair: false);
		GeoreferencingPointPair geoRefPointPair = GetGeoRefPointPair(controlPoint);
		if (geoRefPointPair != null)
		{
			// Selected and active pair fields are cleared when they refer to this pair, so neither
			// keeps a reference to a pair that is no longer listed.
			if (m_SelectedPointPair == geoRefPointPair)
			{
				m_SelectedPointPair = null;
			}
			if (m_ActivePointPair == geoRefPointPair)
			{
				m_ActivePointPair = null;
			}
			HighlightPointPair(geoRefPointPair, false);
		}
		m_MapCPsList.Remove(controlPoint);
		if (refresh)
		{
			m_MapCPsGridViewBindingSource.ResetBindings(false);
			UpdateCompteControlPointsButtonState();
		}
	}

	private void AttachUIEventsHandler()
	{
		ModelEvents.EntityDeleting += ModelEvents_EntityDeleting;
		UIEvents.BeforeUIProjectUnloaded += HandleBeforeUIProjectUnloaded;
	}

	private void DettachUIEventsHandler()
	{
		ModelEvents.EntityDeleting -= ModelEvents_EntityDeleting;
		UIEvents.BeforeUIProjectUnloaded -= HandleBeforeUIProjectUnloaded;
		// This removes the button handler that InitializeDataGrid adds when ResetValuesAction is
		// set.
		if (ResetValuesAction != null)
		{
			btnSelectFormMission.Click -= ResetValuesAction;
		}
	}

	private void CenterSelectedPointPairInViewsAndSelectPointInTree(Point pPoint)
	{
		List<IViewWindow> activeViews = GetActiveViews();
		// When there are no views, or none of them is a Hoops view, the method returns before the
		// graphics cache is paused.
		if (activeViews == null || !activeViews.Any())
		{
			return;
		}
		Brimeto.Vce.Graphics.IHoopsView[] array = activeViews.OfType<Brimeto.Vce.Graphics.IHoopsView>().ToArrayCast<Brimeto.Vce.Graphics.IHoopsView>();
		if (!array.Any())
		{
			return;
		}
		// If the container is not a WorldView the cast yields null and the views are updated
		// without pausing the cache.
		WorldView val = TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(default(MandatoryContainers)) as WorldView;
		if (val != null)
		{
			val.PauseGraphicsCache(true);
		}
		Brimeto.Vce.Graphics.IHoopsView[] array2 = array;
		foreach (Brimeto.Vce.Graphics.IHoopsView val2 in array2)
		{
			if (!val2.CanCenterView())
			{
				continue;
			}
			val2.CenterView(pPoint.Position);
			// The limit box is touched only if the view is not being disposed after centering.
			if (!val2.IsBeingDisposed)
			{
				if (cbAutomaticLimitBox.Checked)
				{
					// An active limit box is switched off before it is redefined at the point and
					// switched on again; with the checkbox clear it is only switched off.
					if (val2.LimitBoxActive())
					{
						val2.ActivateLimitBox(on: false);
					}
					ViewHelper.DefineLimitBoxAtPositionInView(val2, pPoint.Position, m_Project);
					val2.ActivateLimitBox(on: true);
				}
				else
				{
					val2.ActivateLimitBox(on: false);
				}
			}
		}
		if (val != null)
		{
			val.PauseGraphicsCache(false);
		}
	}

	private void InitializeDataGrid()
	{
		dgSelectedMissionTargets.DoubleBuffered(true);
		foreach (DataGridViewColumn item in dgSelectedMissionTargets.Columns)
		{
			// Every header except the cName_TAG column is aligned top-left.
			if (item != cName_TAG)
			{
				item.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
			}
		}
		// The grid starts from a new empty list, replacing any earlier one.
		m_MapCPsList = new List<RegistrationControlPoint>();
		dgSelectedMissionTargets.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
		if (ResetValuesAction != null)
		{
			btnSelectFormMission.Click += ResetValuesAction;
			btnSelectFormMission.Visible = true;
		}
	}
}
