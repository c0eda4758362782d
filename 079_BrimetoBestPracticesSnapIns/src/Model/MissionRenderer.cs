/*
 * Draws a mission in plan view as orange triangle markers joined by a polyline, and supplies the
 * plan and profile geometry used for snapping and intersection. The two builder methods walk the
 * mission in order, home first, and turn the home location and each command that goes to a
 * location into RepresentationInformation entries. The bag Refresh draws those entries, while
 * ComputePolySeg and ComputeVerticalPolySeg turn them into polysegs that GetSnapPoints and
 * GetIntersectionPolysegs consume. Nothing is cached, so every call rebuilds the entries from the
 * mission's current state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Brimeto.BestPractices.SnapIns.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Model
{
	/// <summary>
	/// This class is the basis of a basic 2D renderer. It depicts the mission using "labeled boxes" and polyline, but is not very sophisticated.
	/// It serves mostly as an example.
	/// </summary>
	internal class MissionRenderer : IRepresentGraphically, ICanPopulateGraphicsCache, IPolyseg, IHorizontalPolyseg,
		IVerticalPolyseg
	{
		private readonly IMission m_Mission;

		/// <summary />
		public MissionRenderer(IMission mission)
		{
			m_Mission = mission;
		}

		/// <summary>
		/// Walks up the chain of sites, starting with the entity's own site, until one is an
		/// IViewSite. It returns false once a site is null or is not an IProjectEntity, because the
		/// recursive call then receives null.
		/// </summary>
		private bool TryGetViewSite(IProjectEntity entity, out IViewSite view)
		{
			view = null;
			if (entity == null)
				return false;

			var entitySite = entity.GetSite() as IProjectEntity;
			if (entitySite is IViewSite)
			{
				view = (IViewSite) entitySite;
				return true;
			}

			return TryGetViewSite(entitySite, out view);
		}

		#region IRepresentGraphically

		/// <summary />
		public void Refresh()
		{
			// Queues the mission for redraw in the graphics cache of the nearest view site; a
			// mission not yet placed under a view is silently skipped.
			if (TryGetViewSite(m_Mission, out var view))
				view.AddToGraphicsCache(m_Mission.SerialNumber);
		}

		/// <summary />
		public bool CanTransform => false;

		/// <summary />
		public bool AllowPicking(IRenderingFilter overrides)
		{
			// Picking follows the snappable flag of layer 1, the same layer whose visibility
			// IsVisible checks.
			return overrides.GetLayerOverride(1).Snappable;
		}

		/// <summary />
		public PolySeg[] GetIntersectionPolysegs()
		{
			// The whole plan path, including its hidden home segment, is the single polyseg
			// offered for intersection.
			var polySeg    = ComputePolySeg();
			var polySegs   = new PolySeg[1];
			polySegs[0] = polySeg;
			return polySegs;
		}

		/// <summary />
		public Point3D[] GetSnapPoints(ICoordinateSystemDefinition csd, SnapMode snapMode, Point3D inHere,
			Point3D            outOfHere)
		{
			// In a plan view whose coordinate system has the vertical axis as X, the vertical
			// profile is shown, so snapping uses only the profile geometry.
			var is2D        = m_Mission.GetViewSite(out _) == ViewType.PlanView;
			var verticalCmd = ComputeVerticalPolySeg();
			if (csd != null && csd.X == PrincipleAxis.Vertical && is2D)
			{
				return SnapPointsHelper.GetSnapPoints(verticalCmd, snapMode,
					inHere, outOfHere);
			}

			// VPI markers are honoured only in VPI snap mode in a plan view, and then only if the
			// host project's world view line marking settings enable them.
			var showVpiMarkers = false;
			if (snapMode == SnapMode.VPI && is2D)
			{
				//The project coordinate system is used when display a vertical profile plan view.
				//We then need to check if we want to show VPI markers in this project or not.
				showVpiMarkers = Helper.GetHostProject(m_Mission)
				                       .GetMemberContainer(MandatoryContainers.WorldView)
				                       .As<WorldView>().LineMarkingSettings.ShowVpiMarkers;

				if (verticalCmd is null)
					showVpiMarkers = false;
			}

			return SnapPointsHelper.GetSnapPoints(ComputePolySeg(), verticalCmd,
				showVpiMarkers, snapMode, inHere, outOfHere);
		}

		/// <summary />
		public bool IsVisible(IRenderingFilter overrides)
		{
			// The mission is hidden when either the linear imitation type override or layer 1 is
			// hidden.
			if (!overrides.GetImitationTypeOverride(ImitationTypeAdministrator.LinearTypeHandle).Visible)
				return false;

			return overrides.GetLayerOverride(1).Visible;
		}

		#endregion

		#region ICanPopulateGraphicsCache

		/// <summary />
		public void PopulateGraphicsCache(IGraphicsCacheFiller graphicsCache)
		{
			graphicsCache.AddToGraphicsCache(m_Mission.SerialNumber);
		}

		#endregion

		/// <summary>
		/// Builds the plan view points. Home comes first when it exists, followed by every
		/// IGoToLocation command whose location is set; any point whose X or Y is NaN is left out.
		/// </summary>
		private List<RepresentationInformation> BuildRepresentationInformation()
		{
			var                      callouts    = new List<RepresentationInformation>();
			ILocation                homeLocation;
			if (m_Mission.Home != null)
				if (!double.IsNaN(m_Mission.Home.GetPosition().X))
					if (!double.IsNaN(m_Mission.Home.GetPosition().Y))
					{
						var Home = new RepresentationInformation();
						Home.Position    = m_Mission.Home.GetPosition();
						Home.Location    = m_Mission.Home;
						Home.LabelColor  = Color.DarkOrange;
						Home.Label       = "Home";
						Home.GraphicMarkerType = GraphicMarkerTypes.TriangleFilled;
						Home.Color       = Color.DarkOrange;

						callouts.Add(Home);
					}

			foreach (var currentMissionCommand in m_Mission)
				if (currentMissionCommand is IGoToLocation)
				{
					homeLocation = ((IGoToLocation) currentMissionCommand).Location;
					if (homeLocation != null)
						if (!double.IsNaN(homeLocation.GetPosition().X))
							if (!double.IsNaN(homeLocation.GetPosition().Y))
							{
								var Command = new RepresentationInformation();
								Command.Position    = homeLocation.GetPosition();
								Command.Location    = homeLocation;
								Command.LabelColor  = Color.DarkOrange;
								Command.Color       = Color.DarkOrange;
								Command.GraphicMarkerType = GraphicMarkerTypes.TriangleFilled;
								// Label is the command's 1-based Index, then " Pt ", then the enum
								// name; for example, a waypoint command at index 3 gives "3 Pt
								// WaypointCommand". Convert throws ArgumentException for a command
								// that is not one of its four known kinds.
								Command.Label =
									currentMissionCommand.Index.ToString(CultureInfo.InvariantCulture) + " Pt "
									                            + Enum.GetName(typeof(MissionCommands),
										                            MissionCommandConverter.Convert(currentMissionCommand));
								callouts.Add(Command);
							}
				}

			return callouts;
		}

		/// <summary>
		/// Builds profile points, where X is a horizontal station and Y is elevation. Home sits at
		/// station 0, and any point whose Z is NaN is skipped.
		/// </summary>
		private List<RepresentationInformation> BuildVerticalRepresentationInformation()
		{
			var                      callouts    = new List<RepresentationInformation>();
			ILocation                location;
			if (m_Mission.Home != null)
				if (!double.IsNaN(m_Mission.Home.GetPosition().Z))
				{
					var Home = new RepresentationInformation();
					Home.Position    = new Point3D(0.0, m_Mission.Home.GetPosition().Z);
					Home.Location    = m_Mission.Home;
					Home.LabelColor  = Color.DarkOrange;
					Home.Label       = "Home";
					Home.GraphicMarkerType = GraphicMarkerTypes.TriangleFilled;
					Home.Color       = Color.DarkOrange;
					callouts.Add(Home);
				}

			foreach (var currentMissionCommand in m_Mission)
				if (currentMissionCommand is IGoToLocation)
				{
					location = ((IGoToLocation) currentMissionCommand).Location;
					if (location != null)
						if (!double.IsNaN(location.GetPosition().Z))
						{
							var Command = new RepresentationInformation();
							Command.LabelColor = Color.DarkOrange;
							// Stations are spaced 100 units apart by index, so a command at index
							// 2 with Z 15 lands at (200, 15). Commands without a location still
							// take up an index, which leaves gaps.
							Command.Position =
								new Point3D(currentMissionCommand.Index * 100, location.GetPosition().Z);
							Command.Label = currentMissionCommand.Index.ToString(CultureInfo.InvariantCulture) + " Pt "
							                                            + Enum.GetName(typeof(MissionCommands),
								                                            MissionCommandConverter.Convert(
									                                            currentMissionCommand));
							Command.Location  = location;
							Command.Color     = Color.DarkOrange;
							Command.GraphicMarkerType = GraphicMarkerTypes.TriangleFilled;
							callouts.Add(Command);
						}
				}

			return callouts;
		}

		#region IBagRefresh Members

		/// <summary />
		public void Refresh(IBagControl bag, IRenderingFilter overrides, IBlockRenderingContext context)
		{
			var callouts = BuildRepresentationInformation();
			// Returns before Begin when there is nothing to draw, so Begin and End are only called
			// as a pair.
			if (callouts.Count < 1)
				return;

			try
			{
				bag.Begin();
				// Only these four cache types get drawn; for any other type the bag is opened and
				// closed empty.
				switch (bag.CacheType)
				{
					case EnvironmentCacheType.Dynamic:
					case EnvironmentCacheType.PlanReadOnly:
					case EnvironmentCacheType.Element:
					case EnvironmentCacheType.ElementSet:
					{
						foreach (var currentCallout in callouts)
							bag.IndependentMarker(currentCallout.Position.X, currentCallout.Position.Y,
								currentCallout.Position.Z, GraphicMarkerTypes.TriangleFilled, currentCallout.Label,
								currentCallout.LabelColor);

						// Home gets a marker but is left off the polyline, so the drawn route runs
						// only through the commands. It takes at least two remaining points to
						// form a line.
						if (callouts[0].Location is IHomeLocation)
							callouts.RemoveAt(0);

						if (callouts.Count < 2)
							break;

						bag.Polyline(0, Color.DarkOrange.ToArgb(), callouts.Select(n => n.Position).ToArray(),
							callouts.Count, 0);
						break;
					}
				}
			}
			finally
			{
				// End runs even if drawing throws, so every Begin is matched by an End.
				bag.End();
			}
		}

		#endregion

		#region ITransform Members

		/// <summary />
		public ResultsOfTransform Transform(TransformData tranformInfo)
		{
			// Reports success without changing anything; CanTransform is false.
			return ResultsOfTransform.Success;
		}

		#endregion

		#region IComputePolySeg Members

		/// <summary />
		public PolySeg ComputePolySeg()
		{
			var polySeg = new PolySeg();
			var callouts              = BuildRepresentationInformation();
			if (callouts.Count == 0)
				return polySeg;

			polySeg.Add(callouts.Select(n => n.Position).ToArray());
			// The path keeps the home point, but the segment from home to the first command is
			// hidden, matching the drawn polyline. A path that holds only the home point has no
			// segment to hide.
			if (callouts[0].Location is IHomeLocation)
				if (callouts.Count > 1)
					polySeg.FirstSegment.Visible = false;
			return polySeg;
		}

		#endregion

		#region IComputeCoordinatesDependentPolySeg Members

		/// <summary />
		public PolySeg ComputePolySeg(ICoordinateSystemDefinition coordinateSystem)
		{
			return ComputePolySeg();
		}

		#endregion

		#region IComputeVerticalPolySeg Members

		/// <summary />
		public PolySeg ComputeVerticalPolySeg()
		{
			var polySeg = new PolySeg();
			var callouts              = BuildVerticalRepresentationInformation();
			if (callouts.Count == 0)
				return polySeg;

			polySeg.Add(callouts.Select(n => n.Position).ToArray());
			// Every node is hidden, so the profile is used for snapping without being drawn as a
			// line.
			foreach (var nest in polySeg.Nodes()) nest.Visible = false;
			return polySeg;
		}

		#endregion

		/// <summary>
		/// Holds one point to show: its source location, its drawing position, its marker and its
		/// label styling.
		/// </summary>
		private struct RepresentationInformation
		{
			public ILocation          Location;
			public Point3D            Position;
			public GraphicMarkerTypes GraphicMarkerType;
			public Color              Color;
			public string             Label;
			public Color              LabelColor;
		}
	}
}
