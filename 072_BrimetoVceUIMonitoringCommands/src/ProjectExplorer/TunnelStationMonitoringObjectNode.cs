/*
 * Tree node for a station monitoring object in the project explorer. It builds child nodes from
 * the station's monitoring point serial numbers, either all at once in Populate or one at a time
 * in OnEntityAdded. After each change it recomputes Flagged through IsFlagged and re-sorts the
 * children. Updates and deletions are forwarded to the parent node.
 */
using System.Linq;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.ProjectExplorer2;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.MonitoringCommands.ProjectExplorer
{
	public class TunnelStationMonitoringObjectNode : ItemBase<IStationMonitoringObject>
	{
		// Constructor
		public TunnelStationMonitoringObjectNode(IExplorerItem parent, IStationMonitoringObject entity)
			: base(parent, entity)
		{
			// Text falls back to an empty string when there is no wrapper or description.
			Text = Wrapper?.Description ?? string.Empty;
			Flagged = IsFlagged(entity);
			// This comparer decides the order that each later Items.Sort call produces.
			Items.SortComparer = new ItemBaseDefaultComparer();
		}

		// Other methods
		public override bool OnEntityAdded(ISnapIn addedEntity)
		{
			// Acts only while the node is collapsed, and only for entities whose serial is listed
			// on this station.
			if (!Expanded && entity.MonitoringPointsSerials.Contains(addedEntity.SerialNumber))
			{
				// Tunnel convergence points get their dedicated node type, and other point bases
				// get the generic node. Any other entity returns false, leaving the flag and order
				// untouched.
				if (addedEntity is ITunnelConvergenceMonitoringPoint point)
					Items.Add(new TunnelConvergenceMonitoringPointNode(this, point));
				else if (addedEntity is ITunnelConvergenceMonitoringPointBase pb)
					Items.Add(new MonitoringPointBaseNode(this, pb));
				else
					return false;
				Flagged = IsFlagged(entity);
				Items.Sort();
				return true;
			}

			return false;
		}

		public override void Populate()
		{
			foreach (uint snumber in entity.MonitoringPointsSerials)
			{
				// Each serial is resolved through the host project's Concordance.
				ISnapIn snapin = Brimeto.Vce.Core.Helper.GetHostProject(entity).Concordance.Lookup(snumber);
				if (snapin is ITunnelConvergenceMonitoringPoint point)
					Items.Add(new TunnelConvergenceMonitoringPointNode(this, point));
				else
					Items.Add(new MonitoringPointBaseNode(this, (IMonitoringPointBase)snapin));
			}
			Flagged = IsFlagged(entity);
			Items.Sort();
		}

		/// <summary>
		/// Unflagged only when the object is null, or is synced with no cloud ids waiting to be
		/// unlinked and every tunnel convergence point synced. For example, IsSync true, no unlink
		/// ids, and one point with IsSync false gives true.
		/// </summary>
		public static bool IsFlagged(IStationMonitoringObject stationObject)
		{
			if (stationObject == null)
				return false;

			if (stationObject.IsSync)
			{
				if (!stationObject.MonitoringPointsCloudIdsToUnlink.Any())
					return stationObject.MonitoringPoints.OfType<ITunnelConvergenceMonitoringPoint>().Any((m) => !m.IsSync);
			}

			return true;
		}

		public override void OnEntityUpdated()
		{
			base.OnEntityUpdated();
			Flagged = IsFlagged(entity);
            Text = Wrapper?.Description ?? string.Empty;
			// The parent is notified so it can refresh its own state.
			Parent.OnEntityUpdated();
		}

		public override void OnEntityDeleting()
		{
			base.OnEntityDeleting();
			Parent.OnEntityDeleting();
			Flagged = IsFlagged(entity);
		}

		// Properties
		public override bool HasChildren
		{
			get
			{
				// Answered from the serial list alone, without looking up the points.
				return entity.MonitoringPointsSerials.Any();
			}
		}
	}
}
