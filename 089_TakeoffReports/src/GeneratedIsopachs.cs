/*
 * Keeps, per selection key, the volume surfaces used for topsoil removal and replacement takeoffs,
 * along with their areas of interest, DTM volume results and topsoil data, in eight dictionaries
 * exposed through getter-only properties. The class never adds entries itself; it only reads them,
 * empties them and removes their surfaces. Keys come from Key, which maps a blank or missing
 * selection name to one shared resource string, so every unnamed selection shares a single entry.
 * Dispose takes the stored surfaces out of the project's world view unless KeepIsoPachs is set,
 * and in either case empties all eight dictionaries.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Gem;
using static Brimeto.Vce.Gem.DtmVolumes;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
	internal class GeneratedIsopachs : IDisposable
	{
		private Project project;

		/// <summary>
		/// When true, Dispose leaves the generated surfaces in the world view and only forgets them
		/// here.
		/// </summary>
		private bool keepIsoPachs;

		private readonly Dictionary<string, IComputeVolume> topsoilRemovalDifferenceComputer = new Dictionary<string, IComputeVolume>();

		public Dictionary<string, IComputeVolume> TopsoilRemovalDifferenceComputer
		{
			get
			{
				return topsoilRemovalDifferenceComputer;
			}
		}

		private readonly Dictionary<string, IComputeVolume> topsoilReplacementDifferenceComputer = new Dictionary<string, IComputeVolume>();

		public Dictionary<string, IComputeVolume> TopsoilReplacementDifferenceComputer
		{
			get
			{
				return topsoilReplacementDifferenceComputer;
			}
		}

		private readonly Dictionary<string, IComputeVolume> topsoilRemovalIsopachOrig = new Dictionary<string, IComputeVolume>();

		public Dictionary<string, IComputeVolume> TopsoilRemovalIsopachOrig
		{
			get
			{
				return topsoilRemovalIsopachOrig;
			}
		}

		private readonly Dictionary<string, IComputeVolume> topsoilReplacementIsopachOrig = new Dictionary<string, IComputeVolume>();

		public Dictionary<string, IComputeVolume> TopsoilReplacementIsopachOrig
		{
			get
			{
				return topsoilReplacementIsopachOrig;
			}
		}

		private readonly Dictionary<string, RegionAOI> aoiRegions = new Dictionary<string, RegionAOI>();

		public Dictionary<string, RegionAOI> AoiRegions
		{
			get
			{
				return aoiRegions;
			}
		}

		private readonly Dictionary<string, Results> dtmRemovalVolumesResults = new Dictionary<string, Results>();

		public Dictionary<string, Results> DtmRemovalVolumesResults
		{
			get
			{
				return dtmRemovalVolumesResults;
			}
		}

		private readonly Dictionary<string, Results> dtmReplacementVolumesResults = new Dictionary<string, Results>();

		public Dictionary<string, Results> DtmReplacementVolumesResults
		{
			get
			{
				return dtmReplacementVolumesResults;
			}
		}

		private readonly Dictionary<string, TopsoilData> topsoilDataResults = new Dictionary<string, TopsoilData>();

		public Dictionary<string, TopsoilData> TopsoilDataResults
		{
			get
			{
				return topsoilDataResults;
			}
		}

		public GeneratedIsopachs(Project p, bool keepIsoPachs)
		{
			project = p;
			KeepIsoPachs = keepIsoPachs;
		}

		/// <summary>
		/// Any null, empty or whitespace-only name, for example "  ", falls back to the same
		/// resource string, so such names collide on one key.
		/// </summary>
		public static string Key(string a)
		{
			if (!string.IsNullOrWhiteSpace(a))
			{
				return a;
			}
			return AssemblyContext.GetResourceString("GeneratedIsopachs.Key(_)", true);
		}

		/// <summary>
		/// A non-null selection must be a StaticSelection, because the cast throws otherwise; null
		/// goes to the fallback key.
		/// </summary>
		public static string Key(UserSelection a)
		{
			return Key(a != null ? ((StaticSelection)a).Name : null);
		}

		/// <summary>
		/// Only forgets the entries. It does not take any surface out of the world view, which is
		/// why Dispose removes them first.
		/// </summary>
		public void Clear()
		{
			TopsoilRemovalDifferenceComputer.Clear();
			TopsoilRemovalIsopachOrig.Clear();
			TopsoilDataResults.Clear();
			DtmRemovalVolumesResults.Clear();
			TopsoilReplacementDifferenceComputer.Clear();
			TopsoilReplacementIsopachOrig.Clear();
			AoiRegions.Clear();
			DtmReplacementVolumesResults.Clear();
		}

		public bool KeepIsoPachs
		{
			get
			{
				return keepIsoPachs;
			}
			set
			{
				keepIsoPachs = value;
			}
		}

		/// <summary>
		/// All four surface dictionaries are walked, including both the original isopachs and the
		/// difference computers, because either kind may have been placed in the world view.
		/// </summary>
		public void Dispose()
		{
			if (!KeepIsoPachs)
			{
				foreach (IComputeVolume current in TopsoilRemovalIsopachOrig.Values)
				{
					RemoveFromWorldView(current, KeepIsoPachs);
				}
				foreach (IComputeVolume current2 in TopsoilReplacementIsopachOrig.Values)
				{
					RemoveFromWorldView(current2, KeepIsoPachs);
				}
				foreach (IComputeVolume current3 in TopsoilRemovalDifferenceComputer.Values)
				{
					RemoveFromWorldView(current3, KeepIsoPachs);
				}
				foreach (IComputeVolume current4 in TopsoilReplacementDifferenceComputer.Values)
				{
					RemoveFromWorldView(current4, KeepIsoPachs);
				}
			}
			// Runs whether or not the surfaces were removed, so the object holds no references
			// after disposal.
			Clear();
		}

		/// <summary>
		/// Prefers a non-null original isopach for the key. If that is absent or null, it falls
		/// back to the difference computer, which may itself be null. It returns null when neither
		/// dictionary has the key.
		/// </summary>
		private IComputeVolume GetRemovalVolume(string str)
		{
			if (TopsoilRemovalIsopachOrig.ContainsKey(str) && TopsoilRemovalIsopachOrig[str] != null)
			{
				return TopsoilRemovalIsopachOrig[str];
			}
			if (TopsoilRemovalDifferenceComputer.ContainsKey(str))
			{
				return TopsoilRemovalDifferenceComputer[str];
			}
			return null;
		}

		private IComputeVolume GetReplacementVolume(string str)
		{
			if (TopsoilReplacementIsopachOrig.ContainsKey(str) && TopsoilReplacementIsopachOrig[str] != null)
			{
				return TopsoilReplacementIsopachOrig[str];
			}
			if (TopsoilReplacementDifferenceComputer.ContainsKey(str))
			{
				return TopsoilReplacementDifferenceComputer[str];
			}
			return null;
		}

		public double TopsoilReplacementVolume(string key, string name, double volume)
		{
			if (GetReplacementVolume(key) is Model3D)
			{
				if (AoiRegions.ContainsKey(key))
				{
					RegionAOI regionAOI = AoiRegions[key];
					double regionArea = 0.0;
					double regionTotalArea = 0.0;
					double flattenedArea = 0.0;
					foreach (Region item in regionAOI.Regions.Regions())
					{
						regionArea += item.Area();
						regionTotalArea += item.TotalArea();
						foreach (PolySeg polySeg in RegionFlattener.FlattenedRegions(item))
						{
							double area;
							Point3D point3D;
							Side side;
							polySeg.Area(out area, out point3D, out side);
							if (area > 0.0)
							{
								flattenedArea += area;
							}
						}
					}
				}
			}
			return volume;
		}

		/// <summary>
		/// Returns true only when the surface was found in the world view and removed. The keep
		/// flag, a null volume or a serial number of 0 all return false without touching the
		/// project.
		/// </summary>
		private bool RemoveFromWorldView(IComputeVolume volume, bool keep = false)
		{
			if (keep || volume == null || ((IUnique)volume).SerialNumber == 0)
			{
				return false;
			}
			IMemberManagement container = project == null ? null : project.GetMemberContainer(MandatoryContainers.WorldView);
			WorldView worldView = (WorldView)container;
			if (worldView.Contains(((IUnique)volume).SerialNumber))
			{
				Model3D modelToRemove = volume as Model3D;
				if (modelToRemove != null)
				{
					// A Model3D has its surface reset without a transaction before its serial
					// number is removed from the world view.
					modelToRemove.ResetSurfaceNoTransact();
				}
				worldView.Remove(((IUnique)volume).SerialNumber);
				return true;
			}
			return false;
		}
	}
}
