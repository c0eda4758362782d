/*
 * Builds the site-improvement section of a takeoff report from design length and area quantity
 * rows. The constructor turns each row into a detail line and files it through AddDetail into
 * running totals keyed by site improvement and subgrade name. It then sorts the top-level lines
 * and flattens them with their children into Details. As the site improvement or area of interest
 * changes, it inserts subtotal, area-total and separator rows. Finally it derives a
 * per-site-improvement listing and per-area groups (SiteImprovementDetailsForAOI), which read the
 * same line objects after the flattening pass has blanked their Aoi values.
 */
using System;
using System.Collections.Generic;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.References;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.ConstructionReports;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Unity;

namespace Takeoff.Reports
{
	public partial class CustomTakeoffReport : TakeoffReport
	{
		private partial class SummaryOfMaterialVolume : IComparable<SummaryOfMaterialVolume>
		{
			/// <summary>
			/// Sums the three raw totals of every row, then formats each sum with Volume and labels
			/// the row as the total; an empty list gives a row whose raw totals keep their initial
			/// values.
			/// </summary>
			public static SummaryOfMaterialVolume Totals(IList<SummaryOfMaterialVolume> values)
			{
				var total = new SummaryOfMaterialVolume();
				foreach (var item in values)
				{
					total.AvailableCutTotal += item.AvailableCutTotal;
					total.LooseHaulageTotal += item.LooseHaulageTotal;
					total.SuppliedCompactedFillTotal += item.SuppliedCompactedFillTotal;
				}
				total.MaterialName = Strings.TakeoffReport_Total;
				total.AvailableCut = Volume(total.AvailableCutTotal);
				total.LooseHaulage = Volume(total.LooseHaulageTotal);
				total.SuppliedCompactedFill = Volume(total.SuppliedCompactedFillTotal);

				return total;
			}
		}
		partial class SiteImprovementDetails
		{
			/// <summary>All design surface volumes by area of interest</summary>
			public List<SiteImprovementDetailsForAOI> DetailsByAoi { get; set; } = new List<SiteImprovementDetailsForAOI>();

			/// <summary>All design surface volume lines</summary>
			public List<SiteImprovementDetailsLine> Details { get; private set; } = new List<SiteImprovementDetailsLine>();

			/// <summary>All design surface volumes by site improvement type alone</summary>
			public List<SiteImprovementDetailsLine> DetailsBySiteImprovementOrSubgrade { get; private set; } = new List<SiteImprovementDetailsLine>();

			/// <summary>The total of all design surface volumes</summary>
			public SiteImprovementDetailsLine Total { get; private set; }

			/// <summary>Title text for the table</summary>
			public TableHeader TableHeaderData { get; set; } = m_TableHeaderData;

			public string Note { get; set; } = string.Empty;

			public SiteImprovementDetails(Project project, IQuantitiesDataSet quantities, LinearType linearUnits, TakeoffReportSettings settings)
			{
				// The note appears when at least one area of interest is set and the remaining
				// area is included, either by the settings flag or by the view-model check.
				if (settings.AreasOfInterest.Count > 0 && ((settings.IncludeRemainingAOI) || settings.CustomTakeoffReportViewModel.IncludeRemainingCheck))
				{
					Note = Strings.SiteImprovementDetails_RemainingAreaNote;
				}
				TableHeaderData.Title = Strings.TakeoffReport_SiteImprovementDetails;
				TableHeaderData.SummaryTitle = Strings.TakeoffReport_SiteImprovementDetailsSummaryTitle;

				// Only area rows are tested: with no area rows the table is marked empty even if
				// length rows exist, and Total stays null.
				if (quantities.DesignAreaQuantities.Count <= 0)
				{
					TableHeaderData.SetTableEmptyState(false);
					return;     // Nothing to show
				}

				Total = new SiteImprovementDetailsLine(Strings.TakeoffReport_TotalVolumes, linearUnits);

				// Passed to AddDetail as its totalForSubgrade argument, so it sums every line by
				// its SiteImprovementOrSubgrade name.
				var siteImprovementDetailLines = new Dictionary<string, SiteImprovementDetailsLine>();
				SiteImprovementDetailsLine parent = null;
				var totalForSurface = new SiteImprovementDetailsLine(string.Empty, linearUnits)
				{
					DisplayType = SiteImprovementOrSubgradeType.Surface
				};
				var sortedList = new List<SiteImprovementDetailsLine>();
				var detailsBySiteImprovementOrSubgrade = new Dictionary<string, Dictionary<string, SiteImprovementDetailsLine>>();
				// Receives AddDetail's totalForSiteImprovement: one running total per site
				// improvement, later sorted to build DetailsBySiteImprovementOrSubgrade.
				var yardageBySubdrade = new Dictionary<string, SiteImprovementDetailsLine>();
				// Handed to AddDetail by ref so it keeps pointing at the subgrade dictionary of
				// the latest site-improvement line across calls.
				Dictionary<string, SiteImprovementDetailsLine> aoiGroupedDetails = null;

				foreach (var row in quantities.DesignLengthQuantities)
				{
					// Each line is built with the previously added line as parent, and the
					// returned line becomes the next parent, so length and area rows form one
					// chain in input order.
					var x = new SiteImprovementDetailsLine(project, row, linearUnits, parent);
					parent = AddDetail(siteImprovementDetailLines, sortedList, detailsBySiteImprovementOrSubgrade, yardageBySubdrade, ref aoiGroupedDetails, x);
					// Remove the total for length detail lines
					if (parent.Parent != null)
					{
						parent.Parent.m_Length = m_LengthEmptyStateUnit;
						parent.Parent.Length = string.Empty;
					}
				}

				foreach (var row in quantities.DesignAreaQuantities)
				{
					var x = new SiteImprovementDetailsLine(project, row, linearUnits, parent);
					parent = AddDetail(siteImprovementDetailLines, sortedList, detailsBySiteImprovementOrSubgrade, yardageBySubdrade, ref aoiGroupedDetails, x);
				}

				// Only site-improvement lines are in sortedList. Their children are sorted
				// separately and placed right after them, so Details lists each parent followed by
				// its children.
				sortedList.Sort();

				Details.Clear();

				foreach (var item in sortedList)
				{
					item.Children.Sort();
					Details.Add(item);
					Details.AddRange(item.Children);
				}

				SiteImprovementDetailsLine subTotal = null;
				SiteImprovementDetailsLine subTotalForAoi = null;
				var currentSiteImprovementType = string.Empty;
				var currentAoi = string.Empty;

				// Insertions use i++ so the current item stays at index i after the new rows land
				// before it. Example: at i = 5 with a change, the subtotal goes to 5, the
				// separator to 6, and the current item moves to 7 with i = 7.
				for (int i = 0; i < Details.Count; i++)
				{
					var item = Details[i];
					if (currentSiteImprovementType != item.SiteImprovement ||
						currentAoi != item.Aoi)
					{
						if (subTotal != null)
						{
							// Each finished subtotal is added into the grand Total before being
							// relabelled and inserted ahead of the item that began the next group;
							// the same totalForSurface instance is inserted after every subtotal.
							Total += subTotal;

							subTotal.SiteImprovementOrSubgradeName = $"{Strings.PlanView_Subgrades}{Strings.TakeoffReport_SubTotal}";
							subTotal.SortingIndex = 4; // Subtotals go at far bottom of the list
							subTotal.Aoi = string.Empty;
							subTotal.SiteImprovementOrSubgrade = string.Empty;
							Details.Insert(i++, subTotal.Update(linearUnits));
							Details.Insert(i++, totalForSurface);
						}
						currentSiteImprovementType = item.SiteImprovement;
						// A new subtotal starts as a copy of the group's first item, so it already
						// includes that item; later items of the group are added in the else
						// branch.
						subTotal = new SiteImprovementDetailsLine(item)
						{
							DisplayType = SiteImprovementOrSubgradeType.SiteImprovementStart
						};
					}
					else
					{
						subTotal += item;
					}
					if (currentAoi != item.Aoi)
					{
						if (subTotalForAoi != null)
						{
							// When areas overlap, no area total or spacer row is inserted, but the
							// running area subtotal is still restarted below.
							if (!settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
							{
								subTotalForAoi.Aoi = string.Empty;
								subTotalForAoi.SiteImprovementOrSubgrade = string.Empty;
								subTotalForAoi.SiteImprovementOrSubgradeName = string.Format(Strings.TakeoffReport_AoiTotal, currentAoi);
								subTotalForAoi.SortingIndex = 1; // Subtotals go at a lower position on list
								Details.Insert(i++, subTotalForAoi.Update(linearUnits));
								Details.Insert(i++, new SiteImprovementDetailsLine(string.Empty, linearUnits)); // add space for design region
							}
						}
						currentAoi = item.Aoi;
						// Only the first line of each area run keeps its Aoi; later lines of the
						// run are blanked in the else branch, and the grouping into DetailsByAoi
						// at the end relies on that.
						subTotalForAoi = new SiteImprovementDetailsLine(item)
						{
							DisplayType = SiteImprovementOrSubgradeType.AoiStart
						};
					}
					else
					{
						item.Aoi = string.Empty; // We only want this for totals, making this blank will cause us to sort with the subtotals to make it look like pad and overlap are there
						subTotalForAoi += item;
					}

					// The continuation prefixes and suffixes are applied to the Details rows here;
					// the per-site-improvement listing applies them again to its own lines.
					switch (item.DisplayType)
					{
					case SiteImprovementOrSubgradeType.SiteImprovementContd:
						item.SiteImprovementOrSubgrade = $"{Strings.TakeoffReport_SiteImprovementOrSubgradeChangeSiteImprovementContd}{item.SiteImprovementOrSubgrade}";
						break;
					case SiteImprovementOrSubgradeType.SubgradeContd:
						item.SiteImprovementOrSubgrade = $"{Strings.TakeoffReport_SiteImprovementOrSubgradeContd}{item.SiteImprovementOrSubgrade}{Strings.TakeoffReport_ContdSuffix}";
						break;
					}
				}

				// The last group has no following item to trigger it, so its subtotal is flushed
				// after the loop; unlike inside the loop, no surface separator follows it.
				if (subTotal != null)
				{
					Total += subTotal;
					subTotal.Aoi = string.Empty;
					subTotal.SortingIndex = 4;
					subTotal.SiteImprovementOrSubgrade = string.Empty;
					subTotal.SiteImprovementOrSubgradeName = $"{Strings.PlanView_Subgrades}{Strings.TakeoffReport_SubTotal}";
					Details.Add(subTotal.Update(linearUnits));
				}

				if (subTotalForAoi != null)
				{
					if (!settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
					{
						subTotalForAoi.Aoi = string.Empty;
						subTotalForAoi.SortingIndex = 1;
						subTotalForAoi.SiteImprovementOrSubgrade = string.Empty;
						subTotalForAoi.SiteImprovementOrSubgradeName = string.Format(Strings.TakeoffReport_AoiTotal, currentAoi);
						Details.Add(subTotalForAoi.Update(linearUnits));
						Details.Add(totalForSurface);
					}
				}

				// This pass can grow Details: when both Volume and SupplementalVolume are set, an
				// extra row carrying the supplemental volume is inserted after the line, and ++j
				// skips over it. A null SupplementalVolume differs from string.Empty, so it also
				// takes this path and yields an empty volume.
				for (int j = 0; j < Details.Count; j++)
				{
					if (Details[j].SupplementalVolume != string.Empty)
					{
						// If there is a detail with a supplemental volume, then we need to show the volume for all of the lines
						// Because this is traditionally empty, we need to fill out an empty line if there is no volume for
						// the supplemental volume line.
						if (Details[j].Volume == string.Empty)
						{
							Details[j].Volume = Details[j].SupplementalVolume ?? "";
						}
						else
						{
							var tempLine = new SiteImprovementDetailsLine(string.Empty, linearUnits)
							{
								Volume = Details[j].SupplementalVolume ?? ""
							};
							Details.Insert(++j, tempLine);
						}
						continue;
					}
					// A surface separator directly before the start of a new area is removed;
					// RemoveAt shifts the current line back to j - 1, so the next iteration moves
					// on to the following line.
					if ((Details[j].DisplayType == SiteImprovementOrSubgradeType.AoiStart) && (j > 0))
					{
						if ((Details[j - 1].DisplayType == SiteImprovementOrSubgradeType.Surface) && (Details[j-1] == totalForSurface))
						{
							Details.RemoveAt(j - 1);
						}
					}
				}

				DetailsBySiteImprovementOrSubgrade = new List<SiteImprovementDetailsLine>();
				var sortTotals = new List<SiteImprovementDetailsLine>(yardageBySubdrade.Values);
				foreach (var item in sortTotals)
				{
					item.Aoi = string.Empty; // Don't sort these totals by area of interest so they don't break up the design surface totals
				}
				sortTotals.Sort();
				foreach (var sortedSi in sortTotals)
				{
					DetailsBySiteImprovementOrSubgrade.Add(sortedSi.Update(linearUnits));
					// The indexer requires an entry under the total's SiteImprovementOrSubgrade,
					// which must therefore match the SiteImprovement key the dictionary was stored
					// under in AddDetail.
					var ctr = detailsBySiteImprovementOrSubgrade[sortedSi.SiteImprovementOrSubgrade].Values;
					if (ctr != null)
					{
						foreach (var item in ctr)
						{
							switch (item.DisplayType)
							{
							case SiteImprovementOrSubgradeType.SiteImprovementContd:
								item.SiteImprovementOrSubgrade = $"{Strings.TakeoffReport_SiteImprovementOrSubgradeChangeSiteImprovementContd}{item.SiteImprovementOrSubgrade}";
								break;
							case SiteImprovementOrSubgradeType.SubgradeContd:
								item.SiteImprovementOrSubgrade = $"{Strings.TakeoffReport_SiteImprovementOrSubgradeContd}{item.SiteImprovementOrSubgrade}{Strings.TakeoffReport_ContdSuffix}";
								break;
							}
							DetailsBySiteImprovementOrSubgrade.Add(item.Update(linearUnits));
							// Unlike the Details pass, the supplemental volume here always gets
							// its own row, even when the line's Volume is empty.
							if (item.SupplementalVolume != string.Empty)
							{
								// If there is a detail with a supplemental volume, then we need to show the volume for all of the lines
								// Because this is traditionally empty, we need to fill out an empty line if there is no volume for
								// the supplemental volume line.
								var tempLine = new SiteImprovementDetailsLine(string.Empty, linearUnits)
								{
									Volume = item.SupplementalVolume ?? ""
								};
								DetailsBySiteImprovementOrSubgrade.Add(tempLine);
							}
						}
					}
				}

				if (settings?.CustomTakeoffReportViewModel != null && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
				{
					Total = null;
				}
				else
				{
					Total.Aoi = Strings.TakeoffReport_Total;
					Total.Update(linearUnits);
				}

				SiteImprovementDetailsForAOI currentAoiDetails = null;
				// sortedList holds the same objects as Details, so only lines that started an area
				// run still have a non-empty Aoi. Each such line opens a new group and the
				// following lines join it; lines before the first one belong to no group. A group
				// is completed when the next opens, and the last one after the loop.
				foreach (var line in sortedList)
				{
					if (line.Aoi != string.Empty)
					{
						if (currentAoiDetails != null)
						{
							currentAoiDetails.Complete(linearUnits);
						}
						currentAoiDetails = new SiteImprovementDetailsForAOI(line.Aoi, linearUnits);
						DetailsByAoi.Add(currentAoiDetails);
					}
					if (currentAoiDetails != null)
					{
						currentAoiDetails.Add(line, linearUnits);
					}
				}
				if (currentAoiDetails != null)
				{
					currentAoiDetails.Complete(linearUnits);
				}

				// The empty state depends on whether any site-improvement line was found, not on
				// how many rows Details holds.
				TableHeaderData.SetTableEmptyState(sortedList.Count > 0);
			}

			/// <summary>
			/// Files one line into the running collections and returns it as the next parent. A
			/// site-improvement line goes into sortedList and either opens a fresh subgrade
			/// dictionary, with the line itself as its total, or reuses the existing dictionary and
			/// adds into the existing total. Any other line is summed by name into the current
			/// subgrade dictionary, and skipped there if no site-improvement line has been seen
			/// yet. Every line is also summed by name into totalForSubgrade.
			/// </summary>
			private static SiteImprovementDetailsLine AddDetail(
				Dictionary<string, SiteImprovementDetailsLine> totalForSubgrade,
				List<SiteImprovementDetailsLine> sortedList, Dictionary<string,
				Dictionary<string, SiteImprovementDetailsLine>> detailsBySiteImprovementOrSubgrade,
				Dictionary<string, SiteImprovementDetailsLine> totalForSiteImprovement,
				ref Dictionary<string, SiteImprovementDetailsLine> currentSubgradeDetails,
				SiteImprovementDetailsLine x)
			{
				if (x.DisplayType == SiteImprovementOrSubgradeType.SiteImprovement)
				{
					sortedList.Add(x);
					if (detailsBySiteImprovementOrSubgrade.ContainsKey(x.SiteImprovement))
					{
						currentSubgradeDetails = detailsBySiteImprovementOrSubgrade[x.SiteImprovement];
						totalForSiteImprovement[x.SiteImprovement] += x;
					}
					else
					{
						totalForSiteImprovement.Add(x.SiteImprovement, x);
						currentSubgradeDetails = new Dictionary<string, SiteImprovementDetailsLine>();
						detailsBySiteImprovementOrSubgrade.Add(x.SiteImprovement, currentSubgradeDetails);
					}
				}
				else if (currentSubgradeDetails != null)
				{
					if (currentSubgradeDetails.ContainsKey(x.SiteImprovementOrSubgrade))
					{
						currentSubgradeDetails[x.SiteImprovementOrSubgrade] += x;
					}
					else
					{
						currentSubgradeDetails.Add(x.SiteImprovementOrSubgrade, new SiteImprovementDetailsLine(x));
					}
				}

				if (totalForSubgrade.ContainsKey(x.SiteImprovementOrSubgrade))
				{
					totalForSubgrade[x.SiteImprovementOrSubgrade] += x;
				}
				else
				{
					totalForSubgrade.Add(x.SiteImprovementOrSubgrade, new SiteImprovementDetailsLine(x));
				}

				return x;
			}
		}

		/// <summary>
		/// Groups the site-improvement lines of one area of interest, summing them into Total and
		/// keeping each one's children and a per-site-improvement breakdown; Complete must run
		/// after the last Add so Total is updated for display.
		/// </summary>
		internal class SiteImprovementDetailsForAOI
		{
			public string AOI { get; set; } = string.Empty;
			public SiteImprovementDetailsLine Total { get; set; }
			public List<SiteImprovementDetailsLine> Details { get; private set; } = new List<SiteImprovementDetailsLine>();
			public List<SiteImprovementDetailsForSiteImprovement> SiteImprovements { get; set; } = new List<SiteImprovementDetailsForSiteImprovement>();
			/// <summary>
			/// Label strings compared against line names to recognize subtotal and total rows.
			/// </summary>
			readonly string subTotalText = $"{Strings.PlanView_Subgrades}{Strings.TakeoffReport_SubTotal}";
			readonly string totalText = $"{Strings.PlanView_Subgrades}{Strings.TakeoffReport_Total}";

			public SiteImprovementDetailsForAOI(string aoi, LinearType linearUnits)
			{
				AOI = aoi;
				Total = new SiteImprovementDetailsLine(aoi, linearUnits);
			}

			/// <summary>
			/// Lines named with the total label are skipped entirely. The line itself and each
			/// child not named as a subtotal are added to Total; every child is kept in Details,
			/// subtotal rows included.
			/// </summary>
			public void Add(SiteImprovementDetailsLine siteImprovement, LinearType linearUnits)
			{
				if (siteImprovement.SiteImprovementOrSubgrade == totalText)
				{
					return;
				}

				Total += siteImprovement;
				var siteImprovementDetails = new SiteImprovementDetailsForSiteImprovement(siteImprovement.SiteImprovement, linearUnits);
				foreach (var child in siteImprovement.Children)
				{
					Details.Add(child);
					if (child.SiteImprovementOrSubgrade != subTotalText)
					{
						Total += child;
						siteImprovementDetails.Add(child);
					}
				}
				siteImprovementDetails.Complete(linearUnits);
				SiteImprovements.Add(siteImprovementDetails);
			}

			/// <summary>
			/// Returns the same instance so the call can be chained.
			/// </summary>
			public SiteImprovementDetailsForAOI Complete(LinearType linearUnits)
			{
				Total.Update(linearUnits);
				return this;
			}
		}

		internal partial class SiteImprovementDetailsForSiteImprovement
		{
			public string SiteImprovement { get; set; }
			public SiteImprovementDetailsLine SubTotal { get; set; }
		}
	}
}
