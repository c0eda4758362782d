using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Interfaces.GE.Imaging;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.ProjectExplorer;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer
{
    public class MobileMappingTrajectoryVersionNode : Brimeto.Vce.UI.ProjectExplorer2.ItemBase<TrajectoryVersion>,
        IComparer<IExplorerItem>, IHaveProjectTreeControls
    {
        private IComparer<IExplorerItem> _comparer = new ItemBaseDefaultComparer();
        private ExplorerCheckbox _nodeVisibility;
        private IEnumerable<IProjectTreeControl> _controls;
        private bool _disableUserToggle;

        /// <summary>
        /// Contains the version number of the wrapper during the last snapin or wrapper update event.
        /// Used to determine if any changes occurred that changes the state of associated entities.
        /// </summary>
        protected int Version { get; set; }

        public MobileMappingTrajectoryVersionNode(IExplorerItem parent, TrajectoryVersion entity)
            : base(parent, entity)
        {
            // If not connected to a wrapper then update the text with the snapin property
            if (Wrapper == null)
            {
                Text = entity.Name;
                Version = entity.Version;
            }
            Items.SortComparer = this;

            InitVisibilityControl();
        }

        /// <summary>
        ///   Returns the value indicating whether the project explorer item can be expanded.
        /// </summary>
        /// <remarks>
        ///   If the property is modified in any way, the <see cref="IExplorerItem.RebuildChildren"/> method
        ///   must be called on the parent node in order to rebuild the children correctly.
        /// </remarks>
        public override bool HasChildren
        {
            get
            {
                if (entity.Origin == TrajectoryOrigin.GeneratedInProject)
                {
                    var run = Parent.Entity as MobileMappingRun2;
                    if (run != null)
                    {
                        return run.OfType<GeneratedScan>().Any(a2 => a2.Trajectory != null && a2.Trajectory.FileName == entity.FileName);
                    }
                }
                if (entity.GeneratedScans != null)
                {
                    return entity.GeneratedScans.Any();
                }
                return false;
            }
        }

        /// <summary>
        ///   Adds child items to this node.
        /// </summary>
        public override void Populate()
        {
            IEnumerable<GeneratedScan> generatedScans = null;
            TrajectoryOrigin origin = entity.Origin;
            if (origin == TrajectoryOrigin.GeneratedInProject)
            {
                MobileMappingRun2 run = Parent.Entity as MobileMappingRun2;
                if (run != null)
                {
                    generatedScans = run.OfType<GeneratedScan>().Where((a2) => (a2.Trajectory.FileName == entity.FileName));
                }
            }
            else if (origin == TrajectoryOrigin.Imported)
            {
                generatedScans = entity.GeneratedScans;
            }

            if (generatedScans != null)
            {
                foreach (GeneratedScan generatedScan in generatedScans)
                {
                    Items.Add(new GeneratedScanNode(this, generatedScan));
                }
            }
        }

        /// <summary>
        ///   Called when a mission member entity is added to the project, allows the node to
        ///   refresh its child nodes with the new entity.
        /// </summary>
        public override bool OnEntityAdded(ISnapIn newEntity)
        {
            if (!(newEntity is IMobileMappingMissionMember))
                return false;

            var proc = newEntity as GeneratedScan;
            if (proc != null && proc.Trajectory.FileName == entity.FileName
                    && proc.Run == Parent.Entity)
            {
                if (Expanded)
                {
                    Items.Add(new GeneratedScanNode(this, proc));
                    if(Items.Count <= 1)
                    {
                        // Need to toggle Expanded to refresh tree
                        Expanded = false;
                        Expanded = true;
                    }
                    
                    return true;
                }
            }

            return base.OnEntityAdded(newEntity);
        }
        /// <summary>
        ///   Called when the item is updated.
        /// </summary>
        public override void OnEntityUpdated()
        {
            String backupForString = Text;
            Int32 backupForVersion = Version;
            if (Wrapper != null)
            {
                TrajectoryVersion newEntity = Wrapper.Entity as TrajectoryVersion;
                if (newEntity != null)
                {
                    Text = newEntity.Name;
                    Version = newEntity.Version;
                }
                // Update the image
                if (Wrapper.Image != null)
                {
                    Image = Wrapper.Image;
                }
            }
            SetForeColor();

            // Is the node visible after sorting
            if (Text != backupForString || backupForVersion != Version)
            {
                var Parent = base.Parent as Brimeto.Vce.UI.ProjectExplorer2.IItemBase;
                if (Parent != null)
                {
                    if (ExplorerBase.Items.SortComparer != null)
                    {
                        int newIndex;
                        if (Parent.ComputeInsertionIndex(this, out newIndex))
                        {
                            if (ExplorerBase.Items.IndexOf(this) != newIndex)
                            {
                                if (Expanded)
                                {
                                    ExplorerBase.Items.Insert(newIndex, this);
                                }
                                else
                                {
                                    ExplorerBase.Items.Remove(this);
                                    // Force child items to be updated.
                                    if (HasChildren)
                                    {
                                        Populate();
                                    }
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Implementation of method to compare two child items.
        /// Used to sort the generated scans by serial number.
        /// </summary>
        /// <param name="lhs">Explorer item on the left hand side</param>
        /// <param name="rhs">Explorer item on the right hand side</param>
        /// <returns>
        ///     Zero when the serial numbers are equal, otherwise
        ///         Less than zero = lhs less than rhs
        ///         Greater than zero = lhs greater than rhs
        /// </returns>
        public int Compare(IExplorerItem lhs, IExplorerItem rhs)
        {
            var left = lhs?.Entity as GeneratedScan;
            var right = rhs?.Entity as GeneratedScan;

            // Test for non-scan children, return equal
            if (left == null && right == null) return 0;

            // Test for non-scan children
            if (left == null) return -1;
            if (right == null) return +1;
            return left.SerialNumber.CompareTo(right.SerialNumber);
        }

        /// <summary>
        /// Initializes the visibility control for the node
        /// </summary>
        void InitVisibilityControl()
        {
            IRasterBitmap NormalImage = ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "Vce.UI.Controls.ProjectExplorer.RadioButton_Normal.png", false);

            NormalImage.MakeTransparent(Color.FromArgb(31, 31, 31));

            IRasterBitmap CheckedImage = ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "Vce.UI.Controls.ProjectExplorer.RadioButton_Checked.png", false);

            CheckedImage.MakeTransparent(Color.FromArgb(31, 31, 31));

            IRasterBitmap DisabledImage = ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "Vce.UI.Controls.ProjectExplorer.RadioButton_Disabled.png", false);

            DisabledImage.MakeTransparent(Color.FromArgb(31, 31, 31));

            ExplorerUICheckBoxAdapter controlAdapter = new ExplorerUICheckBoxAdapter();

            controlAdapter.OnIsCheckedChangedAction += this.OnControlChecked;

            controlAdapter.IsEnabled = true;

            this._nodeVisibility = new ExplorerCheckbox("Visible", this, controlAdapter, new Point(DisabledImage.Width + 1, 0), NormalImage, CheckedImage, DisabledImage, new Action(this.RefreshOnToggle));

            this._controls = new ExplorerCheckbox[] { this._nodeVisibility };

            ((ExplorerUICheckBoxAdapter)this._nodeVisibility.ControlAdapter).IsChecked = new bool?(this.entity.Visible);

            this.entity.VisibilityUpdated += new TrajectoryVersion.OnVisiblityUpdateEventHandler(this.VisiblityUpdated);
        }

        public IEnumerable<IProjectTreeControl> Controls
        {
            get
            {
                return _controls;
            }
        }

        public Point TextOffset
        {
            get
            {
                Point textOffset = new Point(0, 0);
                foreach (IProjectTreeControl control in this._controls)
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
                return this._nodeVisibility;
            }
        }

        /// <summary>
        ///   This method is called when a user checks or unchecks the visibility checkbox
        ///   for this node.
        /// </summary>
        void OnControlChecked()
        {
            if (this._nodeVisibility == null)
                return;
            if (!this._disableUserToggle)
                NodeHelper.ToggleRelatedEntity(this._nodeVisibility, this.entity.SerialNumber);
            if (this._nodeVisibility.Refresh.GetInvocationList().Length != 0)
                this._nodeVisibility.Refresh();
        }

        /// <summary>
        ///   This method is called when the repaint is requested.
        /// </summary>
        void RefreshOnToggle()
        {
            ExplorerData.TheExplorer.InvalidateUI(this);
        }

        void VisiblityUpdated(TrajectoryVersion trajVersion)
        {
            if (!this._nodeVisibility.ControlAdapter.IsEnabled || ((ExplorerUICheckBoxAdapter)this._nodeVisibility.ControlAdapter).IsChecked == new bool?(trajVersion.Visible))
                return;
            this._disableUserToggle = true;
            ((ExplorerUICheckBoxAdapter)this._nodeVisibility.ControlAdapter).IsChecked = new bool?(trajVersion.Visible);
            this._disableUserToggle = false;
        }
    }
}
