/*
 * Manages the georeferencing point pairs held in flowLayoutGeoRef for a WinForms control: it draws
 * a cross marker for each complete pair in the graphics views, keeps the names and run names in
 * the registration control point grid in step with picked targets, and checks whether the enabled
 * pairs are complete and valid. Each pair's marker lives in its own overlay bag, keyed by the pair
 * in m_pointPairMarkerBags, so an old overlay is removed before a new one is added. Change
 * detection compares the current enabled pair coordinates with the snapshot lists
 * m_fromPointsPositions and m_picksPositions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.ScanningCommands;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils;
using Point = Brimeto.Vce.Coordinates.Point;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration;

public partial class GeoReferencedControlPoints : UserControl
{
	/// <summary>
	/// Removes any existing overlay for the pair, then, if the pair has all its data, adds one
	/// cross marker in the cursor colour, labelled with the source point's name, and writes the
	/// resolved target name into the matching control point row.
	/// </summary>
	private void UpdateMarkerOverlay(GeoreferencingPointPair pointPair)
	{
		// Stays true unless a new bag is created, so AddOverlayGeometry only runs when the
		// dictionary holds a fresh entry for this pair.
		bool flag = true;
		if (m_pointPairMarkerBags.ContainsKey(pointPair))
		{
			Guid overlayGuid = m_pointPairMarkerBags[pointPair].OverlayGuid;
			BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(overlayGuid);
			m_pointPairMarkerBags.Remove(pointPair);
		}
		int num = InputSettings.CursorColor.ToArgb();
		if (pointPair.HasAllData)
		{
			string text = string.Empty;
			ISnapIn snapIn = m_project.Concordance.Lookup(pointPair.FromPointSerial);
			Point3D undefined = Point3D.Undefined;
			if (snapIn is Point point)
			{
				text = point.Name;
				string targetName = string.Empty;
				// The adjusted target's position and name are used only when a matching adjusted
				// target exists and its point can still be found in the project.
				if (m_adjustedTargets != null && !string.IsNullOrEmpty(pointPair.ToPointID) && m_adjustedTargets.Any((IAdjustedTarget x) => x.GeoRefInfo.PointName == pointPair.FullPointName))
				{
					IAdjustedTarget adjustedTarget = m_adjustedTargets.First((IAdjustedTarget x) => x.GeoRefInfo.PointName == pointPair.PointName);
					Point point3 = ISnapInHelpers.FindEntity<Point>(((SnapInTransact)adjustedTarget.Target).SerialNumber, m_project);
					if (point3 != null)
					{
						undefined = (Point3D)adjustedTarget.Target.Position;
						targetName = (ShowFullTargetNames ? point3.Name : StrongTable.GeoReferencedControlPoints_Picked);
					}
				}
				// With no adjusted target, the fallback is either a unique generated name for the
				// source point using the target prefix or the generic picked label.
				if (string.IsNullOrEmpty(targetName))
				{
					if (ShowFullTargetNames)
					{
						PointManager pointManager = RawDataContainer.ProvideRawDataContainer(m_project).PointManager;
						targetName = ((IEnumerable<KeyValuePair<Point, string>>)RegistrationPointNameHelper.GenerateUniqueTargetNames(new List<Point> { point }, pointManager, TargetPointNamePrefix())).First().Value;
					}
					else
					{
						targetName = StrongTable.GeoReferencedControlPoints_Picked;
					}
				}
				if (RegistrationControlPoints.Any((RegistrationControlPoint rcp) => rcp.SiblingPointSerialNumber == pointPair.FromPointSerial))
				{
					// If no control point is stored for this pair, value is null and the name is
					// not written.
					m_registrationControlPoints.TryGetValue(pointPair, out var value);
					if (value != null)
					{
						value.TargetDisplayName = targetName;
					}
				}
				m_controlPointBindingSource.ResetBindings(metadataChanged: false);
			}
			flag = false;
			OverlayBag overlayBag = new OverlayBag(Guid.NewGuid());
			m_pointPairMarkerBags.Add(pointPair, overlayBag);
			// For example, an adjusted target at a defined 3D position places the marker there;
			// otherwise Point3D.Undefined is not 3D and ToCoordinate is used.
			overlayBag.AddMarker(undefined.Is3D ? undefined : pointPair.ToCoordinate, GraphicMarkerTypes.Cross, num, text, num, 0.5, 2.0);
		}
		// The grid is refreshed even when no marker was added, so a removed overlay is also
		// reflected in the bound rows.
		m_controlPointBindingSource.ResetBindings(metadataChanged: false);
		if (!flag)
		{
			BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(m_overlayGuids, m_pointPairMarkerBags[pointPair]);
		}
	}

	/// <summary>
	/// Null view entries are dropped so callers can cast and iterate without null checks.
	/// </summary>
	private List<IViewWindow> GetViewWindows()
	{
		return BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.Where((IViewWindow x) => x != null).ToList();
	}

	/// <summary>
	/// The selection is cleared even when no row is bound to the control point, leaving nothing
	/// selected.
	/// </summary>
	private void SelectFirstCheckedInvalidTargetInGrid(RegistrationControlPoint controlPoint)
	{
		DataGridViewRow dataGridViewRow = dataGridViewControlPoints.Rows.OfType<DataGridViewRow>().FirstOrDefault((DataGridViewRow row) => row.DataBoundItem == controlPoint);
		dataGridViewControlPoints.ClearSelection();
		if (dataGridViewRow != null)
		{
			dataGridViewRow.Selected = true;
		}
	}

	/// <summary>
	/// True only when both the source and picked positions of the enabled, complete pairs match the
	/// stored snapshot.
	/// </summary>
	private bool NoChangesMadeToTargets()
	{
		GetCurrentTargetsPositions(out var fromPointsPositions, out var pickdPointsPositions);
		return CompareCoordinates(fromPointsPositions, m_fromPointsPositions) && CompareCoordinates(pickdPointsPositions, m_picksPositions);
	}

	/// <summary>
	/// Order-sensitive and tolerant to 1e-4 in distance: points 0.00005 apart count as equal,
	/// points 0.0002 apart do not; different counts are unequal, and two empty lists are equal.
	/// </summary>
	private bool CompareCoordinates(List<Point3D> listA, List<Point3D> listB)
	{
		if (listA.Count != listB.Count)
		{
			return false;
		}
		for (int i = 0; i < listA.Count; i++)
		{
			Point3D point3D = listA[i];
			Point3D point3D2 = listB[i];
			if (Point3D.Distance(ref point3D, ref point3D2) > Math.Pow(10.0, -4.0))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Only pairs that are checked and complete are collected, in control order, so the two lists
	/// are the same length and index-aligned.
	/// </summary>
	private void GetCurrentTargetsPositions(out List<Point3D> fromPositions, out List<Point3D> toPositions)
	{
		fromPositions = new List<Point3D>();
		toPositions = new List<Point3D>();
		{
			// The foreach cast assumes every child control is a GeoreferencingPointPair; any other
			// control type throws InvalidCastException.
			foreach (GeoreferencingPointPair item in ((Control)flowLayoutGeoRef).Controls)
			{
				if (item.EnableBoxChecked && item.HasAllData)
				{
					fromPositions.Add(item.FromCoordinate);
					toPositions.Add(item.ToCoordinate);
				}
			}
		}
	}

	/// <summary>
	/// Returns null when there is no source serial, the source entity is not a Point, the target
	/// coordinate is undefined or the name is empty; otherwise it creates a project point at
	/// ToCoordinate.
	/// </summary>
	private Point AddPointFromGeoRefPointPair(GeoreferencingPointPair pointPair, string name)
	{
		if (pointPair.FromPointSerial == 0 || !(m_project.Concordance[pointPair.FromPointSerial] is Point))
		{
			return null;
		}
		if (!pointPair.ToCoordinate.IsUndefined && !string.IsNullOrEmpty(name))
		{
			Point point = RawDataContainer.ProvideRawDataContainer(m_project).PointManager.CreatePoint(name);
			point.AddPosition(pointPair.ToCoordinate);
			return point;
		}
		return null;
	}

	private void OnTargetsValidated()
	{
		// Nothing is raised when no handler is subscribed.
		m_TargetsValidatedDelegate?.Invoke(this, new TargetsValidatedEventArgs
		{
			AllTargetsValid = AreTargetsValid()
		});
	}

	/// <summary>
	/// Unchecked pairs are ignored, so an empty or fully unchecked list counts as valid.
	/// </summary>
	private bool AreTargetsValid()
	{
		foreach (GeoreferencingPointPair item in ((Control)flowLayoutGeoRef).Controls)
		{
			if (item.EnableBoxChecked && (!item.HasAllData || !item.ToPoint.Valid()))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Moves focus to the pair that most needs input: the changed pair first, then the first tabbed
	/// pair with data, then the first checked incomplete pair. It does nothing while updating or
	/// while any pair is tabbed.
	/// </summary>
	private void RecolorDataOutOfOrder(GeoreferencingPointPair changedPointPair = null)
	{
		if (m_isUpdating)
		{
			return;
		}
		foreach (GeoreferencingPointPair item in ((Control)flowLayoutGeoRef).Controls)
		{
			if (item.IsTabbed)
			{
				return;
			}
		}
		// Cleared only after the early exits, so a skipped call leaves the flag as it was.
		m_pointsChangeFromRecolorPoints = false;
		if (changedPointPair != null && !changedPointPair.HasAllData)
		{
			changedPointPair.FocusControl();
			return;
		}
		if (m_firstTabbedPointPairWithData != null && !m_firstTabbedPointPairWithData.HasAllData)
		{
			m_firstTabbedPointPairWithData.FocusControl();
			return;
		}
		foreach (GeoreferencingPointPair obj in ((Control)flowLayoutGeoRef).Controls)
		{
			if (obj.EnableBoxChecked && !obj.HasAllData)
			{
				obj.FocusControl();
				return;
			}
		}
	}

	private void RefreshViews()
	{
		// Only views that are IHoopsView are redrawn, each with its own active camera.
		IHoopsView[] array = GetViewWindows().OfType<IHoopsView>().ToArrayCast<IHoopsView>();
		Action<IHoopsView> action = delegate(IHoopsView x)
		{
			x.GraphicsManager.Redraw(x.GraphicsManager.ActiveCamera);
		};
		array.ForEach(delegate(IHoopsView x)
		{
			action(x);
		});
	}

	/// <summary>
	/// Sets the run name of the control point whose sibling serial matches, joining the distinct
	/// runs of pairs targeting that point; pairs from runs A, A and B give "A; B". With no related
	/// runs, RunName is left unchanged.
	/// </summary>
	private void SelectPickedPointInGrid(uint selectedPointSerial)
	{
		IEnumerable<GeoreferencingPointPair> enumerable = m_pointPairs.Where((GeoreferencingPointPair pp) => pp.ToPoint.PointSerial == selectedPointSerial);
		RegistrationControlPoint registrationControlPoint = RegistrationControlPoints.FirstOrDefault((RegistrationControlPoint rcp) => rcp.SiblingPointSerialNumber == selectedPointSerial);
		if (registrationControlPoint == null)
		{
			return;
		}
		List<MobileMappingRun2> list = new List<MobileMappingRun2>();
		foreach (GeoreferencingPointPair item in enumerable)
		{
			MobileMappingRun2 mobileMappingRun = ImportExportHelper.RelatedRun(item.SelectedSdeScanGuid, m_linkedTraj.ContainingMission);
			if (mobileMappingRun != null)
			{
				list.Add(mobileMappingRun);
			}
		}
		if (list.Any())
		{
			registrationControlPoint.RunName = string.Join("; ", from i in list.Distinct()
				select i.Name);
		}
	}

	/// <summary>
	/// Refreshes the details of the matching control point, then clears the target of only the
	/// first pair pointing at the changed entity.
	/// </summary>
	private void OnPointChanged(object sender, EntityEventArgs e)
	{
		RegistrationControlPoint registrationControlPoint = RegistrationControlPoints.FirstOrDefault((RegistrationControlPoint rcp) => rcp.SiblingPointSerialNumber == e.EntitySerialNumber);
		if (registrationControlPoint != null)
		{
			UpdateSelectedRegistrationControlPointDetails(registrationControlPoint, true);
		}
		foreach (GeoreferencingPointPair item in ((Control)flowLayoutGeoRef).Controls)
		{
			if (item.ToPointSerial == e.EntitySerialNumber)
			{
				item.ToPoint.Clear();
				break;
			}
		}
	}

	private void ActiveViewChanged(object sender, UIEventArgs e)
	{
	}

	private void dataGridView_Sorted(object sender, EventArgs e)
	{
		DataGridViewSorted();
	}

	private void dataGridView_SelectionChanged(object sender, EventArgs e)
	{
		DataGridViewSelectionChanged();
	}

	private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
	{
		// Captured on mouse down, before the click changes the grid's selection.
		m_lastSelectedRows = dataGridViewControlPoints.SelectedRows;
	}

	private void dataGridViewControlPoints_CellValueChanging(object sender, DataGridViewCellMouseEventArgs e)
	{
		if (!(sender is DataGridView dataGridView) || dataGridView.CurrentCell == null)
		{
			return;
		}
		int columnIndex = dataGridView.CurrentCell.ColumnIndex;
		string dataPropertyName = dataGridView.Columns[columnIndex].DataPropertyName;
		// Only bound columns outside the three status properties count as a control point edit;
		// unbound columns are skipped.
		if (!string.IsNullOrEmpty(dataPropertyName) && !new List<string>
		{
			StrongTable.RegistrationControlPoints_PickedState,
			StrongTable.RegistrationControlPoints_SdmStatus,
			StrongTable.RegistrationControlPoints_IsUsable
		}.Contains(dataPropertyName))
		{
			ControlPointValueChanged();
		}
	}
}
