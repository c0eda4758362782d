/*
 * Maps takeoff geometry regions to their TakeoffSiteImprovement objects, and derives display
 * colours and depth captions for site improvements. BuildRegionList walks the region tree
 * recursively, reads an ID from each region's area polysegment and looks it up in the project
 * concordance. It fills a per-instance dictionary that FindSiteI then queries, and each build
 * starts from an empty map. The static helpers resolve an improvement's material through the same
 * concordance, and FindSurroundingRegion descends the tree to the innermost region containing a
 * point.
 */
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Machine;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;
using System.Collections.Generic;
using System.Drawing;
using Takeoff.Reports;
using Brimeto.Vce.Data.Construction.Job;
using Brimeto.Vce.Units;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.GraphicsEngine2D;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Client;
using Region = Brimeto.Vce.Geometry.Region.Region;

namespace Takeoff.UI
{
	/// <summary>
	/// This class supports display and reporting on site improvements. It relies on
	/// a scan of takeoff regions to locate their counterpart Gem.TakeoffSiteImprovement. 
	/// It resolves this by concordance.
	/// </summary>
	public class SISupport
	{
		Project tp;
		/// <summary>
		/// Keys are regions with a nonzero ID; a value is null when the concordance entry is not a
		/// TakeoffSiteImprovement.
		/// </summary>
		Dictionary<Region, TakeoffSiteImprovement> regs = new Dictionary<Region, TakeoffSiteImprovement>();

		public SISupport (Project project)
		{
			tp = project;
		}

		public void BuildRegionList(RegionBuilder regions)
		{
			// Cleared before the project check, so with no project the map stays empty and
			// FindSiteI returns null for every region.
			regs.Clear();
			if (tp == null)
				return;
			BuildRegionListR(regions.Regions());
		}

		void BuildRegionListR(System.Collections.ObjectModel.ReadOnlyCollection<Region> regions)
		{
			var rID = 0U;
			TakeoffSiteImprovement tsi = null;
			foreach (var r in regions)
			{
				rID = Takeoff.Reports.RegionAOI.GetID(r.AreaPolyseg());
				// Regions with ID 0 get no entry, but their children are still visited.
				if (rID > 0)
				{
					tsi = tp.Concordance.Lookup(rID) as TakeoffSiteImprovement;
					// Dictionary.Add throws if the same region is reached twice during the walk.
					regs.Add(r, tsi);
				}

				var childRegs = r.ChildRegions();
				if (childRegs.Count > 0)
					BuildRegionListR(childRegs);
			}
		}

		public TakeoffSiteImprovement FindSiteI(Region region)
		{
			// Null covers a null region, an empty map, an unmapped region, and a region mapped to
			// a null improvement.
			return (region == null || regs == null ||regs.Count == 0 || !regs.ContainsKey(region)) ? null : regs[region];
		}

		public static System.Drawing.Color GetColor(Project project, uint id)
		{
			var ret = System.Drawing.Color.White;
			if (project == null || id == 0)
				return ret;

			var v = project.Concordance.Lookup(id);
			var tsi = v as TakeoffSiteImprovement;
			// For a site improvement, the colour comes from its material-properties object; any
			// other ID is classified by the object found directly.
			if (tsi != null)
				v = project.Concordance.Lookup(tsi.MaterialProperties);

			if (v is NonspecificSubgrade)
			{
				ret = Color.FromArgb(10, 25, 30);
				// Example: a subgrade improvement with DepthAdjustment 2 gets DarkSlateGray; with
				// 1 or less, or when id names the subgrade itself, it gets the fixed dark RGB
				// colour.
				if (tsi != null && tsi.DepthAdjustment > 1)
					ret = Color.DarkSlateGray;
				return ret;
			}

			var doingLayer = true;
			var tlm = v as TakeoffLayerMaterials;
			MiscArea ma;
			if (tlm != null)
				ma = tlm.SiteImprovement as MiscArea;
			else
				ma = v as MiscArea;
			// A MiscArea colour wins, whether found directly or as a layer-materials object's site
			// improvement; otherwise a layer-materials object takes its layer's default colour if
			// that layer exists, and anything else stays white.
			if (ma != null)
			{
				doingLayer = false;
				ret = ma.Color;
			}
			if (doingLayer)
			{
				if (tlm != null)
				{
					var layers = (LayerCollection)project.GetMemberContainer(MandatoryContainers.LayerCollection);
					if (layers.Contains(tlm.LayerSerial))
						ret = ((Brimeto.Vce.Core.Components.Layer)layers[tlm.LayerSerial]).DefaultColor;
				}
			}
			return ret;
		}

		public static string FormatSiteImprovement(Project project, TakeoffSiteImprovement tsi)
		{
			var ret = "";

			var msi = project.Concordance.Lookup(tsi.MaterialProperties);
			if (msi is TopsoilLandscape || msi is NonspecificSubgrade)
			{
				var lu = (Brimeto.Vce.Units.Linear)project.Units.Linear;
				LinearFormatProperties lfp;
				LinearType lt;
				// Imperial display shows fractions with no decimals, while metric display switches
				// to decimal with one place.
				lfp = lu.Properties.Copy();
				lt = LinearType.Fractional;
				lfp.NumberOfDecimals = 0;
				if (lu.DisplayType == Brimeto.Sdk.Units.UnitDisplayType.Metric_Metric)
				{
					lt = LinearType.Decimal;
					lfp.NumberOfDecimals = 1;
				}
				// Only topsoil or subgrade materials get a caption; other materials, and
				// AverageDepth with a depth of 1 or less, return no text.
				switch (tsi.DepthAdjustmentMethod)
				{
					case TopsoilLandscapeDepthAdjustmentMethod.AbsoluteDepth:
						ret = "(" + AssemblyContext.GetResourceString("GenProblemDepth", true) + " " +
							lu.Format(LinearType.Automatic, tsi.DepthAdjustment, lfp, lt) + ")";
							break;
					case TopsoilLandscapeDepthAdjustmentMethod.AverageDepth:
						if (tsi.DepthAdjustment > 1)
						{
							ret = "(" + AssemblyContext.GetResourceString("TakeoffSiteImprovementDlg", true) + " " +
								lu.Format(LinearType.Automatic, tsi.DepthAdjustment, lfp, lt) + ")";
						}
						break;
					case TopsoilLandscapeDepthAdjustmentMethod.Elevation:
						// Elevation mode formats DepthAdjustment as an elevation coordinate rather
						// than as a length.
						var cu = (Brimeto.Vce.Units.Coordinate)project.Units.Coordinate;
						var cfp = (Brimeto.Vce.Units.CoordinateFormatProperties)project.Units.Coordinate.Properties;
						ret = "(" + AssemblyContext.GetResourceString("GenTerms", true) + " " +
							cu.Format(CoordinateType.Elevation, tsi.DepthAdjustment, cfp) + ")";
						break;
				}
			}
			return ret;
		}

		public static Region FindSurroundingRegion(IEnumerable<Region> regions, Point3D seedCoord)
		{
			foreach (Region r in regions)
			{
				// The first containing region in order wins, and any result other than Inside is
				// skipped; recursion then returns its deepest containing child, or the region
				// itself. Example: a point inside a parcel and inside its child pond returns the
				// pond.
				if (r.AreaPolyseg().PointInPolyseg(seedCoord) == Brimeto.Vce.Geometry.Region.Region.PointInPolysegResult.Inside)
				{
					var min = FindSurroundingRegion(r.ChildRegions(), seedCoord);
					if (min != null)
						return min;
					return r;
				}
			}
			return null;
		}
	}
}
