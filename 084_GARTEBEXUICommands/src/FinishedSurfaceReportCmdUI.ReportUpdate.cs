/*
 * Fills a finished-surface report from the dialog's state: the earthwork standard, thinning
 * options, the view direction and then its boundaries. When the second tab is active, the selected
 * standard settings are read from the grid. The included merged triangle areas are grouped per
 * setting into connected polygons. Each polygon and its holes become closed linestrings, with
 * slope edges of the reference mesh optionally cut out, and are added as boundaries with their
 * area. On any other tab, existing boundary serials are read from the second grid and grouped by
 * setting. InitialStandardSetting must run first, because the setting indices used afterwards
 * point into the sorted list it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.BaseCommands;

using SelectedArea = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.StandardSettingAndMergedAreaIndex; using PolygonGroup = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.TriangleAreas; using Polygon = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.TriangleData; using BridgeEdge = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.LineKey;
using Intersections = Brimeto.Vce.Interfaces.Client.Intersections;
namespace GARTEBEX.UI.Commands
{
	public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
	{
		/// <summary>
		/// Expects an IEarthworkItem to be selected in the standard combo box; the cast throws for
		/// any other item type.
		/// </summary>
		private void UpdateFinishedSurfaceReport(GARTEBEX.UI.Reports.FinishedSurfaceReport report)
		{
			GARTEBEX.ViewModel.Interfaces.IEarthworkItem earthworkItem = (GARTEBEX.ViewModel.Interfaces.IEarthworkItem)this.standardComboBox.SelectedItem;
			report.EarthworkText = earthworkItem.Worktype;
			report.TypeText = earthworkItem.Type;
			report.IsThinningOut = this.thinningOutCheckBox.Checked;
			report.HeatmapColorsetting = GARTEBEX.UI.Commands.SubDialogs.EditFinishedReportColors.GetHeatmapColorSetting();
			Brimeto.Vce.UI.Hoops.Hoops2dView hoops2dView = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Brimeto.Vce.UI.Hoops.Hoops2dView;
			if (hoops2dView != null)
			{
				// ViewDirection is written only for an active 2D view that is neither a limit
				// slicer view nor a view supporting a cursor; otherwise it keeps its previous
				// value.
				if (!hoops2dView.IsLimitSlicerView() && !(hoops2dView.View is IViewSupportsCursor))
				{
					report.ViewDirection = hoops2dView.GetCameraViewDirection();
				}
			}
			if (this.thinningOutCheckBox.Checked)
			{
				// Rounded to one decimal, so 2.46 becomes 2.5.
				report.ThinningOutSize = System.Math.Round(this.thinningSizeEdit.Value, 1);
				// Measured uses the cut cleanup and design uses the fill cleanup; with neither
				// radio button checked or nothing selected, InspectionValueType is left unchanged.
				if (this.measuredRadioButton.Checked && this.inspectionValueComboBox.SelectedItem != null)
				{
					report.InspectionValueType = this.CleanUpCutString(this.inspectionValueComboBox.SelectedItem);
				}
				else if (this.designRadioButton.Checked && this.inspectionValueComboBox.SelectedItem != null)
				{
					report.InspectionValueType = this.CleanUpFillString(this.inspectionValueComboBox.SelectedItem);
				}
				
				// Both grid flags are set only while thinning out is on.
				report.IsOutputAsGrid = this.gridOutputCheckBox.Checked;
				report.DoNotShowGrid = this.hideGridCheckBox.Checked;
			}
			
			// Tab index 1 builds boundaries from triangle areas; every other tab falls through to
			// the name-based path after this block.
			if (this.reportTabControl.SelectedTab.Index == 1)
			{
				if (this.stationRangeCheckBox.Checked)
				{
					string prefix = this.prefixTextBox.Text;
					string startStation = ((Brimeto.Vce.Units.Station)this.project.Units.Station).Format(this.startStationEdit.Distance, (Brimeto.Vce.Units.StationFormatProperties)((Brimeto.Vce.Interfaces.Units.IUnitBase)this.project.Units.Station).Properties, this.startStationEdit.StationProvider);
					string endStation = ((Brimeto.Vce.Units.Station)this.project.Units.Station).Format(this.endStationEdit.Distance, (Brimeto.Vce.Units.StationFormatProperties)((Brimeto.Vce.Interfaces.Units.IUnitBase)this.project.Units.Station).Properties, this.endStationEdit.StationProvider);
					// RangeText is the prefix and start station, the connector, then the prefix
					// repeated before the end station.
					report.RangeText = prefix + startStation + StrongTypedStringTable.FinishedSurfaceReportCmdUI_StationRangeConnector + prefix + endStation;
				}
				else
				{
					report.RangeText = string.Empty;
				}
				report.InitialSurfaceSerialNumber = this.initialSurfacePicker.SelectedSerialNumber();
				report.FinalEntitySerialNumber = this.finalEntityPicker.SelectedSerialNumber();
				// Old settings and boundaries are cleared so that repeated updates do not
				// accumulate entries.
				report.RemoveAllStandardSettings();
				report.RemoveAllBoundaries();
				List<GARTEBEX.ViewModel.Helpers.StandardSetting> initialSettings = this.InitialStandardSetting(report);
				List<SelectedArea> selectedAreas = this.FillExcludeStandardSetting(initialSettings);
				// With no included areas, the report keeps its settings but gets no boundaries.
				if (selectedAreas.Count == 0)
				{
					return;
				}
				Brimeto.Vce.Gem.Model3D bridge = this.SelectedReferenceMesh();
				bool createExcludeSlope = this.excludeSlopeEdgeCheckBox.Checked;
				// Keys are indices into initialSettings, so they can be used directly to look up
				// each group's setting below.
				Dictionary<int, PolygonGroup> vertexIndiceGroups = this.GetVertexIndiceGroups(selectedAreas, initialSettings, bridge, createExcludeSlope);
				// Slope edges are computed only when slope edges are excluded; otherwise null is
				// passed on to the boundary builders.
				HashSet<BridgeEdge> slopeEdges = (!createExcludeSlope) ? null : this.GetBridge(vertexIndiceGroups, initialSettings);
				using (Dictionary<int, PolygonGroup>.KeyCollection.Enumerator enumerator = vertexIndiceGroups.Keys.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						int key = enumerator.Current;
						GARTEBEX.ViewModel.Helpers.StandardSetting standardSetting = initialSettings[key];
						using (List<Polygon>.Enumerator enumerator2 = vertexIndiceGroups[key].GetEnumerator())
						{
							while (enumerator2.MoveNext())
							{
								Polygon polygon = enumerator2.Current;
								if (createExcludeSlope)
								{
									// Collects the outline pieces of every hole of this polygon
									// into one list before they are merged.
									List<Brimeto.Vce.Geometry.PolySeg.PolySeg> holeOutlines = new List<Brimeto.Vce.Geometry.PolySeg.PolySeg>();
									for (int i = 0; i < polygon.Holes.Count; i++)
									{
										Brimeto.Vce.Geometry.PolySeg.PolySeg[] holePolySegs = polygon.Holes[i].CreateExcludeSlopeEdgeBoundaryPolysegs(bridge, false, slopeEdges);
										if (holePolySegs != null && holePolySegs.Length != 0)
										{
											Brimeto.Vce.Geometry.PolySeg.PolySeg[] array2 = holePolySegs;
											for (int j = 0; j < array2.Length; j++)
											{
												Brimeto.Vce.Geometry.PolySeg.PolySeg item = array2[j];
												holeOutlines.Add(item);
											}
										}
									}
									// Merges intersecting hole outlines pairwise. Walking other
									// downward keeps RemoveAt from shifting entries that are still
									// unvisited. After a join, later comparisons use the joined
									// outline: with holes A, B and C where only A crosses C, A and
									// C become A', C is removed, and A' is then tested against B.
									for (int i = 0; i < holeOutlines.Count; i++)
									{
										for (int other = holeOutlines.Count - 1; other > i; other--)
										{
											// A fresh Intersections object is created for each
											// pair so that results from earlier tests do not carry
											// over.
											Intersections intersections = new Intersections();
											if (!holeOutlines[i].Intersect(holeOutlines[other], true, intersections))
											{
												continue;
											}
											Brimeto.Vce.Geometry.PolySeg.PolySeg joinedPolySeg = null;
											if (!SubtractIntersectingPolyLines(holeOutlines[i], holeOutlines[other], ref joinedPolySeg))
											{
												continue;
											}
											holeOutlines[i] = joinedPolySeg;
											holeOutlines.RemoveAt(other);
										}
									}

									// The outer outline is built with true, whereas the hole
									// outlines are built with false.
									Brimeto.Vce.Geometry.PolySeg.PolySeg[] outlinePolySegs = polygon.VertexIndices.CreateExcludeSlopeEdgeBoundaryPolysegs(bridge, true, slopeEdges);
									List<Brimeto.Vce.Geometry.PolySeg.PolySeg> outlines = (!(outlinePolySegs != null)) ? null : outlinePolySegs.ToList<Brimeto.Vce.Geometry.PolySeg.PolySeg>();
									// Continue skips the rest of this polygon, including the area
									// sum below.
									if (outlines == null || outlines.Count == 0)
									{
										continue;
									}
									// Adjusts the outlines and hole outlines where they interfere
									// before any linestring is created.
									this.ClearInterferingPolylines(outlines, holeOutlines);
									for (int outlineIndex = 0; outlineIndex < outlines.Count; outlineIndex++)
									{
										// Each outline piece becomes its own boundary, and every
										// hole linestring is created again for each piece. A
										// serial of 0 means nothing was added, so that piece is
										// skipped.
										uint outlineSerial = this.AddClosedLinestring(standardSetting.Title, outlines[outlineIndex]);
										if (outlineSerial <= 0u)
										{
											continue;
										}
										List<uint> holeSerials = new List<uint>();
										for (int j = 0; j < holeOutlines.Count; j++)
										{
											uint holeSerial = this.AddClosedLinestring(standardSetting.Title, holeOutlines[j]);
											if (holeSerial > 0u)
											{
												holeSerials.Add(holeSerial);
											}
										}
										report.AddBoundary(outlineSerial, holeSerials.ToArray(), standardSetting.Name);
									}
								}
								else
								{
									// Without slope exclusion, a polygon yields exactly one
									// outline; a null outline skips both the boundary and the
									// area.
									Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg = polygon.VertexIndices.CreateBoundaryPolyseg(bridge);
									if (polySeg == null)
									{
										continue;
									}
									List<uint> holeSerials = new List<uint>();
									for (int i = 0; i < polygon.Holes.Count; i++)
									{
										Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg2 = polygon.Holes[i].CreateBoundaryPolyseg(bridge);
										if (polySeg2 == null)
										{
											continue;
										}
										// Holes that fail to build or to add are dropped, and the
										// outline is still added without them.
										uint holeSerial = this.AddClosedLinestring(standardSetting.Title, polySeg2);
										if (holeSerial <= 0u)
										{
											continue;
										}
										holeSerials.Add(holeSerial);
									}
									uint outlineSerial = this.AddClosedLinestring(standardSetting.Title, polySeg);
									if (outlineSerial > 0u)
									{
										report.AddBoundary(outlineSerial, holeSerials.ToArray(), standardSetting.Name);
									}
								}
								// NaN signals that no area is available, and then nothing is added
								// for this polygon.
								double area = this.ExpectedUsedCutSuperelevationArea(bridge, polygon);
								if (!double.IsNaN(area))
								{
									report.AddNonExcludedArea(standardSetting.Name, area);
								}
							}
						}
					}
					return;
				}
			}
			// Any other tab uses the name text box as the range text and takes boundaries directly
			// from the second grid.
			report.RangeText = this.nameTextBox.Text;
			report.InitialSurfaceSerialNumber = this.initialSurfacePicker.SelectedSerialNumber();
			report.FinalEntitySerialNumber = this.finalEntityPicker.SelectedSerialNumber();
			report.RemoveAllStandardSettings();
			report.RemoveAllBoundaries();
			List<GARTEBEX.ViewModel.Helpers.StandardSetting> boundarySettings = new List<GARTEBEX.ViewModel.Helpers.StandardSetting>();
			// Collects distinct settings that are referenced by selected rows, skipping rows
			// without a tolerance name or with a name that is not in standardSettings.
			foreach (UltraGridRow ultraGridRow in this.secondGrid.Rows)
			{
				if ((bool)ultraGridRow.Cells[Resources.Selection].Value)
				{
					string tolerance = ultraGridRow.Cells[Resources.ToleranceName].Value as string;
					if (tolerance == null)
					{
						continue;
					}
					if (!boundarySettings.Exists((GARTEBEX.ViewModel.Helpers.StandardSetting x) => x.Name == tolerance))
					{
						int settingIndex = this.standardSettings.FindIndex((GARTEBEX.ViewModel.Helpers.StandardSetting x) => x.Name == tolerance);
						if (settingIndex < 0)
						{
							continue;
						}
						boundarySettings.Add(this.standardSettings[settingIndex]);
					}
				}
			}
			// The order set by this comparator is the order in which the settings are added to the
			// report below.
			boundarySettings.Sort(this.SortStandardSettings_LengthSortSlopeTringlesfirst);

			foreach (GARTEBEX.ViewModel.Helpers.StandardSetting standardSetting2 in boundarySettings)
			{
				report.AddStandardSetting(standardSetting2);
				// Rescans every row for each setting. The Value cell is unboxed as uint, so it
				// must hold a uint. These boundaries have no holes.
				for (int i = 0; i < this.secondGrid.Rows.Count; i = i + 1)
				{
					UltraGridRow ultraGridRow2 = this.secondGrid.Rows[i];
					if ((bool)ultraGridRow2.Cells[Resources.Selection].Value)
					{
						string toleranceName = ultraGridRow2.Cells[Resources.ToleranceName].Value as string;
						if (toleranceName != null)
						{
							if (standardSetting2.Name.Equals(toleranceName))
							{
								uint boundarySerial = (uint)ultraGridRow2.Cells[Resources.Value].Value;
								report.AddBoundary(boundarySerial, new uint[0], standardSetting2.Name);
							}
						}
					}
				}
			}
			return;
		}
		
		/// <summary>
		/// Returns the distinct settings of the grid rows marked Selection, sorted with
		/// SortStandardSettings and also added to the report in that order. Rows with a null name
		/// or an unknown name are ignored, and a name repeated across rows is added once.
		/// </summary>
		private List<GARTEBEX.ViewModel.Helpers.StandardSetting> InitialStandardSetting(GARTEBEX.UI.Reports.FinishedSurfaceReport report)
		{
			
			List<GARTEBEX.ViewModel.Helpers.StandardSetting> selectedSettings = new List<GARTEBEX.ViewModel.Helpers.StandardSetting>();
			foreach (UltraGridRow ultraGridRow in this.grid.Rows)
			{
				if ((bool)ultraGridRow.Cells[Resources.Selection].Value)
				{
					string toleranceName = ultraGridRow.Cells[Resources.ToleranceName].Value as string;
					if (toleranceName == null)
					{
						continue;
					}
					if (!selectedSettings.Exists((GARTEBEX.ViewModel.Helpers.StandardSetting x) => x.Name == toleranceName))
					{
						int settingIndex = this.standardSettings.FindIndex((GARTEBEX.ViewModel.Helpers.StandardSetting x) => x.Name == toleranceName);
						if (settingIndex < 0)
						{
							continue;
						}
						selectedSettings.Add(this.standardSettings[settingIndex]);
					}
				}
			}
			selectedSettings.Sort(this.SortStandardSettings);
			foreach (GARTEBEX.ViewModel.Helpers.StandardSetting standardSetting in selectedSettings)
			{
				report.AddStandardSetting(standardSetting);
			}
			return selectedSettings;
		}
		
		/// <summary>
		/// Reads the Include column rather than Selection. Each included row whose name is in the
		/// given list yields that list index paired with the row's Value cell, unboxed as int and
		/// used as a merged area index. Several rows may yield several areas for the same setting.
		/// </summary>
		private List<SelectedArea> FillExcludeStandardSetting(List<GARTEBEX.ViewModel.Helpers.StandardSetting> standardSettings)
		{
			List<SelectedArea> list = new List<SelectedArea>();
			for (int i = 0; i < this.grid.Rows.Count; i++)
			{
				UltraGridRow ultraGridRow = this.grid.Rows[i];
				if ((bool)ultraGridRow.Cells["Include"].Value)
				{
					object obj = ultraGridRow.Cells[Resources.ToleranceName].Value;
					string tolerance = (obj as string);
					if (tolerance != null)
					{
						int num = standardSettings.FindIndex((GARTEBEX.ViewModel.Helpers.StandardSetting x) => x.Name == tolerance);
						if (num >= 0)
						{
							int mergedAreaIndex = (int)ultraGridRow.Cells[Resources.Value].Value;
							list.Add(new SelectedArea(num, mergedAreaIndex));
						}
					}
				}
			}
			return list;
		}
		
		/// <summary>
		/// For each setting index, seeds a polygon with the first remaining area and absorbs every
		/// area that shares a line with it until a full pass absorbs nothing. The outer loop
		/// repeats because absorption can make earlier-checked areas adjacent. For example, with
		/// seed 1 and remaining [2, 3], where 3 touches only 2 and 2 touches 1, the first pass
		/// takes 2 and the second takes 3. Slope settings with excludeSlope keep each area as its
		/// own polygon.
		/// </summary>
		private Dictionary<int, PolygonGroup> GetVertexIndiceGroups(List<SelectedArea> allItems, List<GARTEBEX.ViewModel.Helpers.StandardSetting> standardSettings, Brimeto.Vce.Gem.Model3D bridgeModel, bool excludeSlope)
		{
			Dictionary<int, PolygonGroup> dictionary = new Dictionary<int, PolygonGroup>();
			foreach (var grouping in from x in allItems
				group x by x.SettingIndex into v
				select v)
			{
				GARTEBEX.ViewModel.Helpers.StandardSetting standardSetting = standardSettings[grouping.Key];
				List<SelectedArea> values = new List<SelectedArea>(grouping);
				PolygonGroup polygonGroup = new PolygonGroup();
				while (values.Count > 0)
				{
					// The polygon starts from the seed's merged area, and its vertex indices are
					// cleared; boundary vertex setup for the whole group happens only after all
					// its polygons are formed.
					Polygon polygon2 = new Polygon(polygonGroup.AreaIndex, this.triangleProcessor.MergedAreas[values[0].MergedAreaIndex]);
					polygon2.VertexIndices.Clear();
					values.RemoveAt(0);
					if (!excludeSlope || !standardSetting.IsSlope)
					{
						bool merged = true;
						while (merged)
						{
							merged = false;
							for (int i = values.Count - 1; i >= 0; i--)
							{
								Polygon mergedArea = this.triangleProcessor.MergedAreas[values[i].MergedAreaIndex];
								if (polygon2.HasSharedLine(mergedArea))
								{
									polygon2.AddTriangleData(mergedArea.TriangleDatas);
									values.RemoveAt(i);
									merged = true;
								}
							}
						}
					}
					polygonGroup.Add(polygon2);
				}
				this.triangleProcessor.SetupBoundaryVertices(bridgeModel, polygonGroup);
				// The key matches the setting index used by the caller to look up
				// standardSettings.
				dictionary[grouping.Key] = polygonGroup;
			}
			return dictionary;
		}
	}
}
