/*
 * Helpers for the quantity side of takeoff reports. They check project layers, site improvements
 * and takeoff settings to decide whether slope areas, strata or topsoil stripping exist, and they
 * choose the existing and design surfaces. They also convert shrink and swell between percent and
 * factor forms, and feed closed layer boundaries into a region builder tagged with layer numbers.
 * Small private types hold per-material volumes, per-layer cut rows and surface areas. The static
 * methods share no state, but SurfaceAreaCache must be constructed and then initialized before
 * GetSurfaceArea can return its precomputed areas.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Surfaces;
using Brimeto.Vce.Geometry.Units;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Gem.CutReports.Results;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Gem.Takeoff;
using Brimeto.Vce.Gem.TakeoffMaterials;
using Brimeto.Vce.Gem.TakeoffReports;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.ReportEngine;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Support.Collections;
using Brimeto.Vce.UI.ConstructionReports.Technique;
using Brimeto.Vce.ViewModel;

namespace Takeoff.Reports;

public partial class ReportDataGenerator : IReportDataGenerator
{
	/// <summary>
	/// Returns true as soon as one misc area flagged ShowAsSlope belongs to the default (0) or
	/// DesignBelow surface category. Layer materials are checked first, then site improvement
	/// objects in the WorldView container. A null project gives false.
	/// </summary>
	public static bool CheckSlopeArea(Project project)
	{
		if (project == null)
		{
			return false;
		}
		foreach (Layer current in project.GetMemberContainer(MandatoryContainers.Layers))
		{
			LayerSurfaceCategory surfaceCategory = MapLayers.GetSurfaceCategory(project, current);
			// Layers of any category other than the default (0) or DesignBelow are skipped.
			if (surfaceCategory != 0 && surfaceCategory != LayerSurfaceCategory.DesignBelow)
			{
				continue;
			}
			TakeoffLayerMaterials layerMaterial = TakeoffLayerMaterials.GetLayerMaterial(project, current.SerialNumber, false);
			if (layerMaterial != null && layerMaterial.SiteImprovement != null && layerMaterial.SiteImprovement is Brimeto.Vce.Data.Construction.Materials.MiscArea { ShowAsSlope: not false })
			{
				return true;
			}
		}
		SiteImprovementMaterialCollection siteImprovementMaterialCollection = TakeoffSettings.ProvideSiteImprovementMaterialCollection(project);
		foreach (ISnapIn item in project.GetMemberContainer(MandatoryContainers.WorldView))
		{
			// Skips items that are not site improvements, that belong to another surface category,
			// or that have material id 0. Also skips those whose material is missing from the
			// collection or is not a misc area shown as slope.
			if (!(item is TakeoffSiteImprovement takeoffSiteImprovement) || (takeoffSiteImprovement.SurfaceLayerCategory != 0 && takeoffSiteImprovement.SurfaceLayerCategory != LayerSurfaceCategory.DesignBelow) || takeoffSiteImprovement.MaterialProperties == 0 || !siteImprovementMaterialCollection.Contains(takeoffSiteImprovement.MaterialProperties) || !(siteImprovementMaterialCollection[takeoffSiteImprovement.MaterialProperties] is Brimeto.Vce.Data.Construction.Materials.MiscArea { ShowAsSlope: not false }))
			{
				continue;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Takes the first nonzero serial in the order subgrade plus topsoil, subgrade, plain existing
	/// surface. Returns 0 when none is set.
	/// </summary>
	internal static uint GetBestExistingSurface(Project project)
	{
		TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
		uint surface = takeoffSettings.ExistingSubPlusTopsoilSurface;
		if (surface != 0)
		{
			return surface;
		}
		surface = takeoffSettings.ExistingSubgradeSurface;
		if (surface != 0)
		{
			return surface;
		}
		surface = takeoffSettings.ExistingSurface;
		return surface;
	}

	/// <summary>
	/// Uses the same fallback order as GetBestExistingSurface, applied to the design surfaces.
	/// </summary>
	internal static uint GetBestDesignSurface(Project project)
	{
		TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
		uint surface = takeoffSettings.DesignSubPlusTopsoilSurface;
		if (surface != 0)
		{
			return surface;
		}
		surface = takeoffSettings.DesignSubgradeSurface;
		if (surface != 0)
		{
			return surface;
		}
		surface = takeoffSettings.DesignSurface;
		return surface;
	}

	public static bool DoesStrataExist(Project project)
	{
		if (project == null)
		{
			return false;
		}
		TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
		// Strata exist only when settings are present and list at least one strata surface.
		if (takeoffSettings != null && takeoffSettings.StrataSurfaces != null && takeoffSettings.StrataSurfaces.Length != 0)
		{
			return true;
		}
		return false;
	}

	internal static bool IsTopsoilStrippingDefined(Project project)
	{
		if (project == null)
		{
			return false;
		}
		TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
		if (takeoffSettings == null)
		{
			return false;
		}
		UserSelection topsoilRemovalObjects = takeoffSettings.TopsoilRemovalObjects;
		if (topsoilRemovalObjects == null)
		{
			return false;
		}
		// Stripping counts as defined only when the topsoil removal selection holds at least one
		// object.
		return topsoilRemovalObjects.Count > 0;
	}

	/// <summary>
	/// Metric input is a percentage turned into a factor, so 10 gives 1 - 0.1 = 0.9. English input
	/// is a factor turned into a percentage, so 0.9 gives (1 - 0.9) * 100 = 10.
	/// </summary>
	internal static double ConvertShrinkFactor(bool english, double shrink)
	{
		if (!english)
		{
			return 1.0 - shrink / 100.0;
		}
		return (1.0 - shrink) * 100.0;
	}

	/// <summary>
	/// Metric input of 25 gives 25 / 100 + 1 = 1.25. English input of 1.25 gives (1.25 - 1) * 100 =
	/// 25.
	/// </summary>
	internal static double ConvertSwellFactor(bool english, double swell)
	{
		if (!english)
		{
			return swell / 100.0 + 1.0;
		}
		return (swell - 1.0) * 100.0;
	}

	/// <summary>
	/// Walks the container recursively, descending into nested collections only when the item is
	/// not a view member. Each closed, non-empty polyseg on a layer present in the map is handled
	/// further; shapes on unmapped layers are ignored.
	/// </summary>
	internal static void AddContainerObjectsCopy(Dictionary<uint, uint> itemToLayerNumber, Project project, ICollectionOfEntities container, RegionBuilder builder)
	{
		foreach (ISnapIn item in container)
		{
			if (item is IViewMember viewMember)
			{
				if (itemToLayerNumber.ContainsKey(viewMember.Layer) && item is IPolyseg polyseg)
				{
					PolySeg polySeg = polyseg.ComputePolySeg();
					if (polySeg != null && polySeg.NumberOfNodes != 0 && polySeg.IsClosed)
					{
						// Attributes are added to a clone rather than to the computed polyseg.
						PolySeg polySeg2 = (PolySeg)polySeg.Clone();
						polySeg2.Area(out var area, out var _, out var side);
						// Shapes whose computed area is NaN are left out of the builder.
						if (!double.IsNaN(area))
						{
							uint layerNumber = itemToLayerNumber[viewMember.Layer];
							// The two attribute slots are ordered by winding side: Right gives (0,
							// layer), any other side gives (layer, 0).
							if (side == Side.Right)
							{
								polySeg2.UserDefinedAttributes.Add(0u);
								polySeg2.UserDefinedAttributes.Add(layerNumber);
							}
							else
							{
								polySeg2.UserDefinedAttributes.Add(layerNumber);
								polySeg2.UserDefinedAttributes.Add(0u);
							}
							builder.Add(polySeg2);
						}
					}
				}
			}
			else if (item is ICollectionOfEntities collectionOfEntities)
			{
				AddContainerObjectsCopy(itemToLayerNumber, project, collectionOfEntities, builder);
			}
		}
	}

	/// <summary>
	/// True if any strata entry reports a positive cut volume. Null or empty input gives false.
	/// </summary>
	private static bool HasCutVolume(List<Strata> strata)
	{
		if (strata == null || strata.Count == 0)
		{
			return false;
		}
		foreach (Strata item in strata)
		{
			if (item.CutVolume > 0.0)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Pairs an earthen material with a volume amount.
	/// </summary>
	private class MaterialVolume
	{
		private EarthenMaterial material;

		private double volume;

		public EarthenMaterial Material
		{
			get
			{
				return material;
			}
			set
			{
				material = value;
			}
		}

		public double Volume
		{
			get
			{
				return volume;
			}
			set
			{
				volume = value;
			}
		}

		public MaterialVolume(EarthenMaterial material, double volume)
		{
			Material = material;
			Volume = volume;
		}
	}

	/// <summary>
	/// One report row of cut area, volume and depth for a named layer. CutDepth stays NaN when the
	/// caller does not supply it.
	/// </summary>
	private struct CutLayerEntry
	{
		public double CutVolume;

		public double CutArea;

		public double CutDepth;

		public string Name;

		public string AOI;

		public string Material;

		public CutLayerEntry(string name, string aoi, string material, double cutArea, double cutVolume, double cutDepth = double.NaN)
		{
			Name = name;
			Material = material;
			AOI = aoi;
			CutArea = cutArea;
			CutVolume = cutVolume;
			CutDepth = cutDepth;
		}
	}

	private partial class SurfaceAreaCache
	{
		private readonly Project project;

		private readonly bool english;

		private int precision;

		/// <summary>
		/// Filled by Initialize only for an English-unit cache with a project; otherwise it stays
		/// null.
		/// </summary>
		private SurfaceArea defaultCategoryArea;

		private SurfaceArea designBelowArea;

		private readonly List<string> aoiErrors = new List<string>();

		public List<string> AOIError => aoiErrors;

		public SurfaceAreaCache(Project project, bool english)
		{
			this.project = project;
			this.english = english;
		}

		/// <summary>
		/// Precomputes the default and DesignBelow areas only when a project exists and english is
		/// true. The precision is stored in every case.
		/// </summary>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
		public void Initialize(int precision)
		{
			if (project != null && english)
			{
				defaultCategoryArea = new SurfaceArea(project, default(LayerSurfaceCategory));
				defaultCategoryArea.Compute();
				designBelowArea = new SurfaceArea(project, LayerSurfaceCategory.DesignBelow);
				designBelowArea.Compute();
			}
			this.precision = precision;
		}

		public SurfaceArea GetSurfaceArea(LayerSurfaceCategory category)
		{
			SurfaceArea surfaceArea = null;
			// Returns the precomputed area for the default or DesignBelow category. Any other
			// category, or one that was not precomputed, gets a new SurfaceArea on each call, and
			// Compute is not called on it here.
			if (category == 0)
			{
				surfaceArea = defaultCategoryArea;
			}
			else if (category == LayerSurfaceCategory.DesignBelow)
			{
				surfaceArea = designBelowArea;
			}
			if (surfaceArea == null)
			{
				surfaceArea = new SurfaceArea(project, category);
			}
			return surfaceArea;
		}
	}

	private static string SelectStringFormat
	{
		get
		{
			// The resource string is fetched again on every access.
			return AssemblyContext.GetResourceString("EarthenMaterialsDataTable_SelectStringString", true);
		}
	}

	private static string ProjectLayersString
	{
		get
		{
			return AssemblyContext.GetResourceString("EarthenMaterialsDataTable_ProjectLayersString", true);
		}
	}

	/// <summary>
	/// Resolves an id to a misc area. A site improvement id is followed to its material id and
	/// supplies the name. A layer material yields its site improvement, and any other object is
	/// cast directly. Id 0 gives null and an empty name.
	/// </summary>
	private static Brimeto.Vce.Data.Construction.Materials.MiscArea GetMiscArea(Project project, uint id, out string name)
	{
		name = string.Empty;
		if (id == 0)
		{
			return null;
		}
		ISnapIn snapIn = project.Concordance.Lookup(id);
		if (snapIn is TakeoffSiteImprovement { MaterialProperties: var materialProperties } takeoffSiteImprovement)
		{
			snapIn = project.Concordance.Lookup(materialProperties);
			name = takeoffSiteImprovement.Name;
		}
		Brimeto.Vce.Data.Construction.Materials.MiscArea result = null;
		if (snapIn is TakeoffLayerMaterials takeoffLayerMaterials)
		{
			result = takeoffLayerMaterials.SiteImprovement as Brimeto.Vce.Data.Construction.Materials.MiscArea;
		}
		else
		{
			result = snapIn as Brimeto.Vce.Data.Construction.Materials.MiscArea;
		}
		return result;
	}

	/// <summary>
	/// A null dictionary or a missing id yields a zero area pair instead of null, so callers can
	/// read it without checks.
	/// </summary>
	private static SiteImprovementArea GetSiteImprovementArea(Dictionary<uint, SiteImprovementArea> layerId2Area, uint id)
	{
		if (layerId2Area != null && layerId2Area.ContainsKey(id))
		{
			return layerId2Area[id];
		}
		return new SiteImprovementArea(0.0, 0.0);
	}

	/// <summary>
	/// With no material, both outputs equal the raw volume. Otherwise the volume is multiplied, so
	/// 100 with Bulkage 1.2 gives a bulk volume of 120.
	/// </summary>
	private static void ApplyBulkAndShrink(double volume, EarthenMaterial material, out double bulkVolume, out double shrinkVolume)
	{
		if (material == null)
		{
			bulkVolume = volume;
			shrinkVolume = volume;
		}
		else
		{
			bulkVolume = volume * material.Bulkage;
			shrinkVolume = volume * material.Shrinkage;
		}
	}

	/// <summary>
	/// A stored surface area larger than the actual area wins. A negligible extra (below about 1e-7
	/// of the actual area) returns the actual area. Otherwise the extra is added to the stored
	/// surface area, with the actual area as the minimum. For example, planimetric 100, surface 105
	/// and actual 120 give extra 20 and a result of 125.
	/// </summary>
	private static double AdjustSurfaceArea(SiteImprovementArea info, double actualArea)
	{
		double extraArea = actualArea - info.PlanimetricArea;
		if (info.SurfaceArea > actualArea)
		{
			return info.SurfaceArea;
		}
		if (extraArea < 1.0000000102062072E-07 * actualArea)
		{
			return actualArea;
		}
		double adjustedArea = extraArea + info.SurfaceArea;
		if (adjustedArea < actualArea)
		{
			return actualArea;
		}
		return adjustedArea;
	}

	private static string GetMaterialName(EarthenMaterial material)
	{
		if (material != null)
		{
			return material.Name;
		}
		// A null material is shown under the localized no-material label.
		return AssemblyContext.GetResourceString("ReportElementType_NoMaterial", true);
	}

	/// <summary>
	/// For example, -5 gives negative 5 and positive 0, while 3 gives negative 0 and positive 3.
	/// Zero falls on the positive side as 0.
	/// </summary>
	private static void SplitBySign(double value, out double negativeAmount, out double positiveAmount)
	{
		negativeAmount = 0.0;
		if (value < 0.0)
		{
			negativeAmount = Math.Abs(value);
			positiveAmount = 0.0;
		}
		else
		{
			positiveAmount = value;
		}
	}
}
