/*
 * Edit-mode logic for building a linestring from point-cloud picks: UI event handlers, mode
 * switching, and the per-pick edit steps. The current mode lives in kx and the vertex list in kv.
 * po routes each picked coordinate from mh to the step for that mode, then clears the pick.
 * Nearness tests go through pv in screen space, so "same point" depends on the active view's zoom.
 * The flag ho stops handlers from reacting while mode or values are being set in code. qa runs
 * feature-point extraction between two points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GARTEBEX.UI.Commands.FeaturePointExtraction;
using Brimeto.Vce;
using Brimeto.Vce.Components;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Converter;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine2D;
using Brimeto.Vce.GraphicsEngine2D.Interface;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Data;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Scanning.ExtractFeature;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Commands;
using Brimeto.Vce.UI.Commands.EditableFeature;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Options;
using Brimeto.Vce.UI.ProgressBar;
using Brimeto.Vce.UI.SelectEntity;
using Brimeto.Vce.UI.UIManager.Interface;
using Brimeto.Vce.Utils;

namespace GARTEBEX.UI.Commands
{
	public partial class CreateLinestringFromPointCloudCmdUI : HighlightingCommandUI
	{
		/// <summary>
		/// Raises ho so value-changed handlers fired during the switch to Select do nothing, then
		/// lowers it once focus is back on the picker.
		/// </summary>
		private void pg(object sender, EventArgs e)
		{
			ho = true;
			pm(ButtonMethod.Select);
			((Control)mh).Focus();
			ho = false;
		}

		private void ph(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			if (!ho)
			{
				qp(nd);
			}
		}

		private void pi(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			if (!ho)
			{
				qp(ne);
			}
		}

		/// <summary>
		/// Clears any earlier error first, then rejects NaN or values below 0.01 before ol runs.
		/// </summary>
		private void pj(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			if (ho)
			{
				return;
			}
			g.SetError((Control)nt, "");
			if (double.IsNaN(nt.Distance) || nt.Distance < 0.01)
			{
				g.SetError((Control)nt, string.Format(StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_InvalidLinearTolerance, 0));
				return;
			}

			ol(null, null);
			((Control)mh).Focus();
		}

		private void pk(object sender, EventArgs e)
		{
			if (!ho)
			{
				ol(null, null);
				((Control)mh).Focus();
			}
		}

		private void pl(object sender, EventArgs e)
		{
			if (!ho)
			{
				ol(null, null);
				((Control)mh).Focus();
			}
		}

		/// <summary>
		/// Clears lj on every call. Buttons are refreshed only on a real mode change, but qk and cv
		/// run even when the mode is reselected.
		/// </summary>
		private void pm(ButtonMethod method)
		{
			lj = false;
			if (kx != method)
			{
				kx = method;
				if (method == ButtonMethod.New)
				{
					qe();
				}

				pn();
			}

			qk();
			cv();
		}

		private void pn()
		{
			// Relies on enum order: every mode declared after New enables the edit buttons, while
			// New leaves them disabled.
			bool editable = kx > ButtonMethod.New;
			nb.Enabled = editable;
			nb.Checked = kx == ButtonMethod.Add;
			nc.Enabled = editable;
			nc.Checked = kx == ButtonMethod.DeleteClick;
			nj.Enabled = editable;
			nj.Checked = kx == ButtonMethod.Edit;
			ns.Enabled = editable;
			ns.Checked = kx == ButtonMethod.Insert;
			switch (kx)
			{
				case ButtonMethod.New:
					nq.Text = StrongTypedStringTable.CreateLinestringFromPointCloudCmd_ButtonCaptionNew;
					break;
				case ButtonMethod.Add:
					nq.Text = StrongTypedStringTable.CreateLinestringFromPointCloudCmd_ButtonCaptionAdd;
					break;
				case ButtonMethod.Edit:
					nq.Text = StrongTypedStringTable.CreateLinestringFromPointCloudCmd_ButtonCaptionEdit;
					break;
				case ButtonMethod.Insert:
					nq.Text = StrongTypedStringTable.CreateLinestringFromPointCloudCmd_ButtonCaptionInsert;
					break;
				case ButtonMethod.DeleteClick:
					nq.Text = StrongTypedStringTable.CreateLinestringFromPointCloudCmd_ButtonCaptionDelete;
					break;
				case ButtonMethod.Select:
					nq.Text = StrongTypedStringTable.CreateLinestringFromPointCloudCmd_ButtonCaptionSelect;
					break;
			}
		}

		/// <summary>
		/// Layout of ml is suspended so the grid redraws once after the list changes.
		/// </summary>
		private void po()
		{
			ml.SuspendLayout();
			switch (kx)
			{
				case ButtonMethod.New:
					pp();
					if (kv.Count > 0)
					{
						pm(ButtonMethod.Add);
					}

					break;
				case ButtonMethod.Add:
					// With a single seed vertex and no ld, qf is skipped, so the first segment is
					// handled differently from later ones.
					if (kv.Count > 1 || ld != 0)
					{
						qf();
					}

					// Any detection method other than Manual extracts points automatically from le
					// to the new pick. Manual just appends the pick.
					if ((mq.SelectedItem as ProcessImage).Method != DetectionMethod.Manual)
					{
						qa(le, mh.Coordinate);
					}
					else
					{
						pq();
					}

					break;
				case ButtonMethod.Edit:
					ps();
					break;
				case ButtonMethod.Insert:
					pr();
					break;
				case ButtonMethod.DeleteClick:
					px();
					break;
				case ButtonMethod.Select:
					py();
					break;
			}

			mh.Clear();
			ml.ResumeLayout();
		}

		private void pp()
		{
			kv.Add(new ExtractedPoint(an, new IndexedPoint(-1, mh.Coordinate)));
		}

		private void pq()
		{
			if (ld != 0)
			{
				qe();
			}

			kv.Add(new ExtractedPoint(an, new IndexedPoint(-1, mh.Coordinate)));
		}

		/// <summary>
		/// Needs a selected row. The new vertex goes before that row, and the row after it is
		/// selected again.
		/// </summary>
		private void pr()
		{
			if (ml.SelectedRows.Count == 0)
			{
				return;
			}

			int index = ml.SelectedRows[0].Index;
			if (pt(index, mh.Coordinate))
			{
				return;
			}

			kv.Insert(index, new EditedPoint(an, new IndexedPoint(-1, mh.Coordinate)));
			qj(index + 1);
		}

		/// <summary>
		/// Picking on the vertex itself does nothing. Dropping it onto a neighbour removes it
		/// through qh, the same call delete mode uses. Otherwise it becomes an EditedPoint, and its
		/// source index is recorded in lc and purged from lb.
		/// </summary>
		private void ps()
		{
			if (ml.SelectedRows.Count == 0)
			{
				return;
			}

			Point3D coordinate = mh.Coordinate;
			int index = ml.SelectedRows[0].Index;
			if (pv(coordinate, kv[index].ToPoint3D()))
			{
				return;
			}

			if (!pu(index, coordinate))
			{
				int originalIndex = kv[index].GetIndex();
				// A negative index marks a point that has no source feature, so there is nothing
				// to record or purge.
				if (originalIndex >= 0)
				{
					lc.Add(originalIndex);
					pw(originalIndex);
				}

				kv[index] = new EditedPoint(an, new IndexedPoint(-1, coordinate));
				return;
			}

			qh(index);
		}

		/// <summary>
		/// Returns true when the insert spot coincides with the vertex at index, the vertex before
		/// it, or the start point from qo. It also checks the qs entry at the same position,
		/// shifted down by one when ld is 0.
		/// </summary>
		private bool pt(int index, Point3D point)
		{
			// When ld is 0 there is nothing before row 0, and an index past the end has no vertex,
			// so no clash is reported.
			if ((ld == 0 && index == 0) || index >= kv.Count)
			{
				return false;
			}

			if (pv(kv[index].ToPoint3D(), point))
			{
				return true;
			}

			if (index > 0)
			{
				if (pv(kv[index - 1].ToPoint3D(), point))
				{
					return true;
				}
			}
			else if (ld != 0)
			{
				Point3D startPoint = qo();
				if (startPoint.Is3D && pv(startPoint, point))
				{
					return true;
				}
			}

			if (ld == 0)
			{
				index--;
			}

			IReadOnlyList<Point3D> points = qs;
			if (index >= points.Count)
			{
				return false;
			}

			return pv(points[index], point);
		}

		/// <summary>
		/// Checks only the neighbours: the previous vertex, or the qo start point for row 0 when ld
		/// is set, and the next vertex.
		/// </summary>
		private bool pu(int index, Point3D point)
		{
			if (index > 0)
			{
				Point3D previous = kv[index - 1].ToPoint3D();
				if (pv(previous, point))
				{
					return true;
				}
			}
			else if (ld != 0)
			{
				Point3D startPoint = qo();
				if (startPoint.Is3D && pv(startPoint, point))
				{
					return true;
				}
			}

			if (index < kv.Count - 1)
			{
				Point3D next = kv[index + 1].ToPoint3D();
				if (pv(next, point))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Projects both points to page coordinates, so the test works in pixels. It returns false
		/// in any view that is neither plan nor 3D.
		/// </summary>
		private bool pv(Point3D first, Point3D second)
		{
			bool is3D;
			if (mh.ClickWindow is HoopsPlanView hoopsPlanView)
			{
				is3D = false;
				first = hoopsPlanView.ConvertProjectToPage_2D(first);
				second = hoopsPlanView.ConvertProjectToPage_2D(second);
			}
			else if (mh.ClickWindow is Hoops3dView hoopsView3D)
			{
				is3D = true;
				first = hoopsView3D.ConvertProjectToPage(first);
				second = hoopsView3D.ConvertProjectToPage(second);
			}
			else
			{
				return false;
			}

			// Half the line-thickness scale, floored at 1. For example, a scale of 4 gives 2, and
			// with a pick aperture of 5 the points match within 7.
			double lineTolerance = EnvironmentGeneral.LineThicknessScale * 0.5;
			if (lineTolerance < 1.0)
			{
				lineTolerance = 1.0;
			}

			Vector3D offset = first - second;
			if (is3D)
			{
				// The 3D view compares full length, while the plan view ignores depth and compares
				// Length2D.
				return offset.Length <= InputSettings.PickAperture + lineTolerance;
			}

			return offset.Length2D <= InputSettings.PickAperture + lineTolerance;
		}

		private void pw(int featureIndex)
		{
			// Hands the index to a matcher and removes every entry of lb that its predicate
			// accepts.
			CreateLinestringFromPointCloudCmdUI.e matcher = new CreateLinestringFromPointCloudCmdUI.e();
			matcher.index = featureIndex;
			if (matcher.index >= 0 && lb != null)
			{
				lb.RemoveAll(matcher.dgv);
			}
		}

		private void px()
		{
			int index = pz(mh.Coordinate);
			if (index >= 0 && index < kv.Count)
			{
				qh(index);
			}
		}

		private void py()
		{
			qj(pz(mh.Coordinate));
		}

		/// <summary>
		/// Returns the vertex nearest in true 3D distance. On a tie the first one wins. An empty
		/// list, an undefined point or a 1D point yields -1.
		/// </summary>
		private int pz(Point3D point)
		{
			if (point.IsUndefined || point.Is1D)
			{
				return -1;
			}

			double nearestDistance = double.MaxValue;
			int result = -1;
			for (int i = 0; i < kv.Count; i++)
			{
				Vector3D offset = point - kv[i].ToPoint3D();
				double length = offset.Length;
				if (length < nearestDistance)
				{
					nearestDistance = length;
					result = i;
				}
			}

			return result;
		}

		/// <summary>
		/// Returns without work if the adapter is missing, if cy() holds, if either end is
		/// undefined, or if the ends are within 0.001 of each other.
		/// </summary>
		private void qa(Point3D start, Point3D end)
		{
			IScanningWorkflowsAdapter adapter;
			if (!((IManageLifetimeScope)Server.TheServer).TryResolveService<IScanningWorkflowsAdapter>(out adapter))
			{
				return;
			}

			if (cy() || start.IsUndefined || end.IsUndefined || Point3D.IsDuplicate3D(ref start, ref end, 0.001))
			{
				return;
			}

			double searchWidth = nd.Distance;
			double stepDistance = ne.Distance;
			DetectionMethod method = (mq.SelectedItem as ProcessImage).Method;
			// Search corridor of width nd, sampled at 1/16 of the step. For example, a step of 0.5
			// gives 0.03125.
			Brimeto.Vce.Geometry.PolySeg.PolySeg searchRange = qg(start, end, searchWidth, stepDistance / 16.0);
			try
			{
				CYRAREX_ProgressBar.Title = StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Progress_ExtractingFeaturePoint;
				qe();
				// Point clouds are found through the view selection made over the corridor. The
				// finally block clears that selection again.
				SelectEntityHelper.SelectSearchRange(SelectEntityHelper.FindView(), searchRange.Point3Ds().ToArray());
				Guid[] cloudIds = PointCloudFeatureHelper.GetSelectedCloudIds(an, 0);
				IPointCloudDatabase database = adapter.Provide(an);
				la = new FeaturePointExtractEngine(method, stepDistance, start, end);
				if (cloudIds.Any())
				{
					nw.Checked = false;
					la.SetPoint(database, cloudIds);
					qb();
				}
				else
				{
					g.SetError((Control)mh, StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_NoPointCloudFound);
				}

				// If extraction added nothing, the vertex list is seeded with the end points. The
				// start is added only when ld is 0 and the point is 3D.
				if (kv.Count == 0)
				{
					if (ld == 0 && start.Is3D)
					{
						kv.Add(new ExtractedPoint(an, new IndexedPoint(-1, start)));
					}

					if (end.Is3D)
					{
						kv.Add(new ExtractedPoint(an, new IndexedPoint(-1, end)));
					}
				}
			}
			finally
			{
				GlobalSelection.Clear();
				CYRAREX_ProgressBar.Title = "";
			}
		}
	}
}
