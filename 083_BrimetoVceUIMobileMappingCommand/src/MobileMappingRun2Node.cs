/*
 * Displays a mobile mapping run as a project-explorer tree node, with a checkbox that follows the
 * run's visibility and child nodes for the trajectory versions that belong to the run. Populate
 * collects those trajectory versions from three places: run-origin trajectories in the containing
 * mission, registrations held by the run, and mission registrations whose related run has this
 * run's serial number. OnEntityAdded adds matching trajectories later, but only once the node is
 * expanded or already has children. The node sorts its own children by acting as their comparer.
 * Checkbox changes go to NodeHelper.ToggleRelatedEntity, and entity visibility changes come back
 * into the checkbox, with _bIgnoreChange keeping that echo from toggling again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Interfaces.GE.Imaging;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.OfficeDatabase;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.ProjectExplorer;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability.ListItem;
using Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer;
using Brimeto.Vce.UI.ProjectExplorer2;
using Brimeto.Vce.UI.ProjectExplorer2.ExplorerData;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Vce.UI.Wrapper.TypeConverter.PropertyValueEditor;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.UI.MobileMappingCommands
{
	public class MobileMappingRun2Node : ItemBase<MobileMappingRun2>, IComparer<IExplorerItem>, IHaveProjectTreeControls
	{
		/// <summary>
		/// Fallback comparer for any pair of children that the device-data and trajectory-version
		/// rules in Compare do not order.
		/// </summary>
		private IComparer<IExplorerItem> _nameEqualsTypeComparer;

		private ExplorerCheckbox _runToggleSwitch;

		private IEnumerable<IProjectTreeControl> _projectTreeControls;

		/// <summary>
		/// True only while UpdateControlFromEntity writes the entity's visibility into the
		/// checkbox, so HandleCheckChanged skips ToggleRelatedEntity for that change made by code.
		/// </summary>
		private bool _bIgnoreChange = false;

		public MobileMappingRun2Node(IExplorerItem parent, MobileMappingRun2 block)
			: base(parent, block)
		{
			_nameEqualsTypeComparer = new ItemBaseDefaultComparer();
			if (base.Wrapper != null)
			{
				base.Text = base.Wrapper.Description;
			}
			// Children are sorted by this node's own IComparer implementation.
			base.Items.SortComparer = this;
			CreateControls();
		}

		private void CreateControls()
		{
			IRasterBitmap noSelectionBitmap = ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "NoSelection", false);
			IRasterBitmap bitmap = ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "Checked", false);
			IRasterBitmap bitmap2 = ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "Progress", false);
			noSelectionBitmap.MakeTransparent(Color.FromArgb(255, 255, 255));
			bitmap.MakeTransparent(Color.FromArgb(255, 255, 255));
			bitmap2.MakeTransparent(Color.FromArgb(255, 255, 255));
			ExplorerUICheckBoxAdapter explorerUICheckBoxAdapter = new ExplorerUICheckBoxAdapter();
			// The checkbox sits at x equal to the Progress bitmap's width plus one, so a 16-pixel
			// bitmap gives (17, 0), and TextOffset uses this offset to start the label after the
			// control.
			_runToggleSwitch = new ExplorerCheckbox("runToggleSwitch", this, explorerUICheckBoxAdapter, new Point(bitmap2.Width + 1, 0), noSelectionBitmap, bitmap, bitmap2, HandleOnPropertyValueChanged);
			// Delegate.Combine appends HandleCheckChanged to whatever handler the adapter already
			// holds instead of replacing it.
			explorerUICheckBoxAdapter.OnIsCheckedChangedAction = (Action)Delegate.Combine(explorerUICheckBoxAdapter.OnIsCheckedChangedAction, new Action(HandleCheckChanged));
			// The starting state copies the run's visibility, and later visibility changes arrive
			// through UpdateControlFromEntity.
			explorerUICheckBoxAdapter.IsChecked = base.Entity.Visible;
			entity.VisibilityUpdated += UpdateControlFromEntity;
			explorerUICheckBoxAdapter.IsEnabled = true;
			_projectTreeControls = new ExplorerCheckbox[1] { _runToggleSwitch };
		}

		/// <summary>
		/// Reports children whenever the run contains any snap-in, even one that Populate would not
		/// turn into a trajectory node.
		/// </summary>
		public override bool HasChildren => entity.OfType<ISnapIn>().Any();

		public override void Populate()
		{
			// Takes trajectory versions that originate from this run, in ascending version order.
			foreach (TrajectoryVersion item in from t in entity.ContainingMission.OfType<TrajectoryVersion>()
				orderby t.Version
				where FilterTrajectoryVersionsForSummaryNode(t)
				select t)
			{
				base.Items.Add(new MobileMappingTrajectoryVersionNode(this, item));
			}
			// Each registration held directly by the run contributes its registered trajectory, if
			// it has one.
			foreach (RegistrationBase registration in from e in base.Entity
				where e is RegistrationBase
				select (RegistrationBase)e)
			{
				if (registration.RegisteredTrajectory != null)
				{
					base.Items.Add(new MobileMappingTrajectoryVersionNode(this, registration.RegisteredTrajectory));
				}
			}
			// Mission-level registrations contribute the trajectory of every related pair whose
			// run has this run's serial number.
			foreach (MissionRegistration missionRegistration in from m in entity.ContainingMission
				where m is MissionRegistration
				select (MissionRegistration)m)
			{
				foreach (RelatedRegistrationTrajectoryAndRun relatedRntR in from p in missionRegistration
					where p is RelatedRegistrationTrajectoryAndRun
					select (RelatedRegistrationTrajectoryAndRun)p)
				{
					if (relatedRntR.Run().SerialNumber == base.Entity.SerialNumber)
					{
						base.Items.Add(new MobileMappingTrajectoryVersionNode(this, relatedRntR.Trajectory()));
					}
				}
			}
		}

		public override bool OnEntityAdded(ISnapIn newEntity)
		{
			// Entities that are not mobile mapping mission members are declined with false.
			if (!(newEntity is IMobileMappingMissionMember))
			{
				return false;
			}
			if (newEntity is RegistrationBase registrationBase)
			{
				// A collapsed node with no children skips incremental adds and leaves the work to
				// Populate.
				if (base.Expanded || base.Items.Count > 0)
				{
					uint? num = registrationBase.RegisteredTrajectory?.Run.SerialNumber;
					uint serialNumber = base.Entity.SerialNumber;
					// num is null when there is no registered trajectory, so the HasValue test
					// stops a null from matching serial number 0 through GetValueOrDefault, and
					// Contains keeps a trajectory from being listed twice.
					if ((num.GetValueOrDefault() == serialNumber) & num.HasValue && !base.Items.Select((IExplorerItem x) => x.Entity).OfType<TrajectoryVersion>().Contains(registrationBase.RegisteredTrajectory))
					{
						base.Items.Add(new MobileMappingTrajectoryVersionNode(this, registrationBase.RegisteredTrajectory));
						return true;
					}
					// A mission registration returns true after this loop even when it added no
					// child.
					if (registrationBase is MissionRegistration missionRegistration)
					{
						foreach (RelatedRegistrationTrajectoryAndRun relatedRntR in missionRegistration.OfType<RelatedRegistrationTrajectoryAndRun>())
						{
							if (!base.Items.Select((IExplorerItem x) => x.Entity).OfType<TrajectoryVersion>().Contains(relatedRntR.Trajectory()) && relatedRntR.Run().SerialNumber == base.Entity.SerialNumber)
							{
								base.Items.Add(new MobileMappingTrajectoryVersionNode(this, relatedRntR.Trajectory()));
							}
						}
						return true;
					}
				}
				// A node left without children is collapsed, so it is not shown as expanded and
				// empty.
				if (base.Items.Count == 0)
				{
					base.Expanded = false;
				}
				// Registrations are always reported as handled and never reach the base class.
				return true;
			}
			if (newEntity is TrajectoryVersion trajectoryVersion)
			{
				// Trajectory versions follow the same rule: the node must be expanded or have
				// children, the serial numbers must match, and the trajectory must not be listed
				// yet.
				if ((base.Expanded || base.Items.Count > 0) && trajectoryVersion.Run.SerialNumber == base.Entity.SerialNumber && !base.Items.Select((IExplorerItem x) => x.Entity).OfType<TrajectoryVersion>().Contains(trajectoryVersion))
				{
					base.Items.Add(new MobileMappingTrajectoryVersionNode(this, trajectoryVersion));
					return true;
				}
				if (base.Items.Count == 0)
				{
					base.Expanded = false;
				}
			}
			// Trajectory versions not added above, and all other mission members, go to the base
			// handling.
			return base.OnEntityAdded(newEntity);
		}

		int IComparer<IExplorerItem>.Compare(IExplorerItem a, IExplorerItem b)
		{
			// Device-data virtual nodes sort first, and because a is checked before b, a wins when
			// both are virtual nodes.
			if (a is MobileMappingDeviceDataVirtualNode)
			{
				return -1;
			}
			if (b is MobileMappingDeviceDataVirtualNode)
			{
				return 1;
			}
			// Two trajectory version nodes sort by ascending Version, so version 2 comes before
			// version 3.
			if (a is MobileMappingTrajectoryVersionNode mTN1 && b is MobileMappingTrajectoryVersionNode mTN2)
			{
				TrajectoryVersion trajectoryVersion = (TrajectoryVersion)mTN1.Entity;
				TrajectoryVersion trajectoryVersion2 = (TrajectoryVersion)mTN2.Entity;
				return trajectoryVersion.Version.CompareTo(trajectoryVersion2.Version);
			}
			return _nameEqualsTypeComparer.Compare(a, b);
		}

		public IEnumerable<IProjectTreeControl> Controls => _projectTreeControls;

		public Point TextOffset
		{
			get
			{
				// Sums the offsets of all controls, and with the single checkbox the result equals
				// its offset.
				Point p = new Point(0, 0);
				foreach (IProjectTreeControl projectTreeControl in _projectTreeControls)
				{
					p.Offset(projectTreeControl.Offset);
				}
				return p;
			}
		}

		public IProjectTreeControl ToggleSwitch => _runToggleSwitch;

		private void HandleCheckChanged()
		{
			// Returns when the switch has not been created yet.
			if (_runToggleSwitch == null)
			{
				return;
			}
			if (!_bIgnoreChange)
			{
				NodeHelper.ToggleRelatedEntity(_runToggleSwitch, entity.SerialNumber);
			}
			if (_runToggleSwitch.Refresh?.GetInvocationList().Length != 0)
			{
				_runToggleSwitch.Refresh();
			}
		}

		private void HandleOnPropertyValueChanged()
		{
			TheExplorer.InvalidateUI(this);
		}

		private void UpdateControlFromEntity(object sender, EventArgs e)
		{
			// A disabled checkbox is not synced with the entity.
			if (_runToggleSwitch.ControlAdapter.IsEnabled)
			{
				bool? isChecked = ((ExplorerUICheckBoxAdapter)_runToggleSwitch.ControlAdapter).IsChecked;
				bool visible = entity.Visible;
				// Writes only when the checked state differs from Visible, and a null IsChecked
				// counts as different.
				if (!(isChecked.GetValueOrDefault() == visible & isChecked.HasValue))
				{
					_bIgnoreChange = true;
					((ExplorerUICheckBoxAdapter)_runToggleSwitch.ControlAdapter).IsChecked = entity.Visible;
					_bIgnoreChange = false;
				}
			}
		}

		private bool FilterTrajectoryVersionsForSummaryNode(TrajectoryVersion t)
		{
			// Only trajectories that originate from a run and belong to this run qualify, and
			// every other origin is excluded.
			if (t.Origin == TrajectoryOrigins.Run)
			{
				return t.Run == entity;
			}
			return false;
		}
	}
}
