/*
 * Represents one MobileMappingBatchRun2 entity in the project explorer, with an eye checkbox for
 * its visibility. The constructor takes the text from the wrapper, makes the node the comparer for
 * its own children and builds the checkbox control. A click on the box runs ToggleVisibility,
 * which passes the switch and the entity's serial number to NodeHelper.ToggleRelatedEntity. The
 * entity's VisibilityUpdated event flows back through OnVisibilityUpdated to keep the box in step.
 * Populate adds no nodes, and OnEntityAdded accepts every entity without creating one.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.EPM;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Interfaces.GE.Imaging;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.ProjectExplorer;
using Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands
{
	public class MobileMappingBatchRun2Node : ItemBase<MobileMappingBatchRun2>, IComparer<IExplorerItem>, IHaveProjectTreeControls
	{
		/// <summary>
		/// Used as the fallback ordering for children that are not device data or trajectory
		/// version nodes.
		/// </summary>
		private IComparer<IExplorerItem> m_baseComparer = new ItemBaseDefaultComparer();
		private ExplorerCheckbox m_toggleSwitch;
		private IEnumerable<IProjectTreeControl> m_controls;

		#region constructors

		public MobileMappingBatchRun2Node(IExplorerItem parent, MobileMappingBatchRun2 block)
			: base(parent, block)
		{
			if (Wrapper != null)
			{
				Text = Wrapper.Description;
			}
			Items.SortComparer = this;
			// This must run in the constructor. Controls, TextOffset and OnVisibilityUpdated all
			// use m_controls or m_toggleSwitch, and the code never sets them anywhere else.
			AddTreeControls();
		}

		#endregion constructors	
		#region properties

		public override bool HasChildren
		{
			// This reports children whenever the entity enumerates any element, even though
			// Populate itself adds none.
			get { return entity.Any(); }
		}

		#endregion properties
		#region methods

		public override void Populate()
		{
			// no children beyond devicedataroots
		}

		public override bool OnEntityAdded(ISnapIn newEntity)
		{
			//should be no entities other than device data roots
			return true;
		}

		#region Tree controls

		private void AddTreeControls()
		{
			var image = ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "Sdk_Eye.png", false);
			var imageInvert = ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "Sdk_CrossedEye.png", false);
			ExplorerUICheckBoxAdapter checkbox = new ExplorerUICheckBoxAdapter();
			// Pixels of the colour 0xF7F7F7 are made transparent so the icon blends with the tree
			// background.
			image.MakeTransparent(System.Drawing.Color.FromArgb(0xF7, 0xF7, 0xF7));
			imageInvert.MakeTransparent(System.Drawing.Color.FromArgb(0xF7, 0xF7, 0xF7));
			var image2 = ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "Sdk_CrossedEye.png", false);
			image2.MakeTransparent(System.Drawing.Color.FromArgb(0xF7, 0xF7, 0xF7));

			checkbox.IsEnabled = true;
			// The box starts out matching the entity's current visibility.
			checkbox.IsChecked = entity.Visible;
			// Delegate.Combine appends ToggleVisibility to any action already set and also works
			// when none is set.
			checkbox.OnIsCheckedChangedAction = (Action)Delegate.Combine(checkbox.OnIsCheckedChangedAction, (Action)ToggleVisibility);
			// The x offset equals the width of the crossed-eye icon, and TextOffset adds it up to
			// shift the node text past the control.
			m_toggleSwitch = new ExplorerCheckbox("BatchVisibility", this, checkbox, new System.Drawing.Point(imageInvert.Width, 0), image, image2, imageInvert, RefreshUI);
			// This is subscribed after m_toggleSwitch is assigned, because the handler
			// dereferences it.
			entity.VisibilityUpdated += OnVisibilityUpdated;

			m_controls = new[] { m_toggleSwitch };
		}

		int IComparer<IExplorerItem>.Compare(IExplorerItem a, IExplorerItem b)
		{
			// MobileMapping "devicedata" root should go first to always have the same ordering
			if (a is MobileMappingDeviceDataVirtualNode)
				return -1;
			// A device data virtual node sorts before any other node, whichever side it is on.
			if (b is MobileMappingDeviceDataVirtualNode)
				return 1;

			// Compare TrajectoryVersion Objects by Version - this will not be the Serial Number compare below
			if (a is MobileMappingTrajectoryVersionNode)
				if (b is MobileMappingTrajectoryVersionNode)
				{
					// Two trajectory version nodes are ordered by Version; the cast throws if the
					// Entity is not a TrajectoryVersion.
					var tvInA = (TrajectoryVersion)((MobileMappingTrajectoryVersionNode)a).Entity;
					var tvInB = (TrajectoryVersion)((MobileMappingTrajectoryVersionNode)b).Entity;
					return tvInA.Version.CompareTo(tvInB.Version);
				}

			// return id comparison otherwise 
			return m_baseComparer.Compare(a, b);
		}

		public IEnumerable<IProjectTreeControl> Controls
		{
			get
			{
				return m_controls;
			}
		}

		public System.Drawing.Point TextOffset
		{
			get
			{
				// The offset is the sum of each control's Offset, starting from (0, 0).
				var textOffset = new System.Drawing.Point(0, 0);
				foreach (var control in m_controls)
				{
					textOffset.Offset(control.Offset);
				}
				return textOffset;
			}
		}

		public IProjectTreeControl ToggleSwitch
		{
			get
			{
				return m_toggleSwitch;
			}
		}

		private void ToggleVisibility()
		{
			// This guards against the checkbox action firing before AddTreeControls has assigned
			// the switch.
			if (m_toggleSwitch == null)
			{
				return;
			}

			NodeHelper.ToggleRelatedEntity(m_toggleSwitch, ((SnapInTransact)entity).SerialNumber);

			// Refresh is invoked only when its delegate has subscribers.
			if (m_toggleSwitch.Refresh.GetInvocationList().Length != 0)
			{
				m_toggleSwitch.Refresh();
			}
		}

		private void RefreshUI()
		{
			ExplorerData.TheExplorer.InvalidateUI(this);
		}

		private void OnVisibilityUpdated(object sender, EventArgs args)
		{
			// While the switch is disabled, visibility changes on the entity are not shown in the
			// box.
			if (!m_toggleSwitch.ControlAdapter.IsEnabled)
			{
				return;
			}
			// The sync goes one way, from the entity's Visible value into the checkbox.
			var checkedValue = ((ExplorerUICheckBoxAdapter)m_toggleSwitch.ControlAdapter).IsChecked;
			var toUpdate = entity.Visible;
			if (checkedValue != toUpdate)
			{
				((ExplorerUICheckBoxAdapter)m_toggleSwitch.ControlAdapter).IsChecked = entity.Visible;
			}
		}

		#endregion

		#endregion methods

	}
}
