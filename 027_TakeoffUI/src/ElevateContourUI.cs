/*
 * Implements a construction command window that assigns an elevation to a picked IPolyseg entity
 * in the plan layout and can step that elevation after each pick. The constructor limits picking
 * to IPolyseg and locks the editors to the plan's coordinate system. OnLoad excludes leaders from
 * picking and loads the stored interval, elevation, direction and auto-increment flag. Picking an
 * entity runs the same path as OK: HaveValidParameters builds a Contour, UpdateProject applies it
 * inside a transaction, and auto-increment moves the elevation editor by the interval. Dispose
 * writes the editor values back to ContourIntervalSettings.
 */
using Takeoff.Reports;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Units;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ForeignCad;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.EditLocking; 

using Takeoff.UI;

namespace Takeoff.UI
{
	/// <summary>
	/// Summary description for ElevateContourUI.
	/// </summary>
	public class ElevateContourUI : CommandUI
	{
		/// <summary>
		/// Error provider shared by the increment editor and HaveValidParameters; each validation
		/// pass clears its messages before setting new ones.
		/// </summary>
		private StatusProvider stpPrior;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ebcElevateContour;
		private System.Windows.Forms.Label labIncrement;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ebcSelectPlan;
		private System.Windows.Forms.Label labTargetVertex;
		private System.Windows.Forms.Label labSelectPlan;
		private System.Windows.Forms.Label labDirection;
		private System.Windows.Forms.RadioButton rbUp;
		private System.Windows.Forms.RadioButton rbDown;
		private System.Windows.Forms.Button btnCurrent;
		private System.Windows.Forms.Button btnIncrement;
		private System.Windows.Forms.CheckBox cbAutoIncrement;
		private SelectEntity selectEntity;
		private DistanceEdit disendNextPlus;
		private System.Windows.Forms.Button btnElevationPlus;
		private System.Windows.Forms.Button btnElevationMinus;
		private ElevationEdit eeElevation;
		private System.Windows.Forms.Label labCurrent;
		/// <summary>
		/// Contour built by the last successful validation; HaveValidParameters compares the next
		/// pick against it and refuses a pick where Same returns true.
		/// </summary>
		private Contour itsContour = null;
		private IndependentZHelpProvider ihpHelpProvider;
		private ToolTip itsToolTips;

		/// <summary>
		/// Resolved through the office on every access, so it follows whichever project is current
		/// at the time of the call.
		/// </summary>
		private Project TheProject
		{
			get
			{
				return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
			}
		}


		/// <summary>
		/// Create the elevate contour command window.
		/// </summary>
		public ElevateContourUI(Brimeto.Vce.UI.Interfaces.ICommand cmd) : base( cmd )
		{
			InitializeComponent();

			// Turn on disabled tooltips.
			itsToolTips.SetToolTip(btnElevationMinus, AssemblyContext.GetResourceString("Construction:DistanceArrowTip@HelpText", true));
			itsToolTips.SetToolTip(btnElevationPlus, AssemblyContext.GetResourceString("Construction:ElevationArrowTip@HelpText", true));
			itsToolTips.SetToolTip(btnIncrement, AssemblyContext.GetResourceString("Construction:DistanceArrowTip@HelpText", true));
			itsToolTips.SetToolTip(btnCurrent, AssemblyContext.GetResourceString("Construction:ElevationArrowTip@HelpText", true));

			// Create a feature filter to lock onto IPolyseg.
			selectEntity.AddTypeFilter(typeof(IPolyseg));

			// The plan layout container is read only outside the designer, where a current project
			// is expected to exist.
			if (!this.DesignMode)
			{
				// Since we are in construction, we want to use the same coordinate system
				// as the project. If we don't do this, when, for example, the coordinate
				// system associated with a drawing is the current coordinate system and
				// it has different north, east, and elevation precision, then the north, 
				// east, and elevation will show with the precision of the project for
				// the id that WE show them but WITH DRAWING PRECISION AS THE PROMPT.
				ICoordinateSystemDefinition theCoordinateSystemDefinitionOfPlan =
					((ISpacialContainer)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.PlanLayoutContainer)).CoordinateSystemDefinition;

				selectEntity.LockedCoordinateSystem = theCoordinateSystemDefinitionOfPlan;
				eeElevation.LockedCoordinateSystem = theCoordinateSystemDefinitionOfPlan;
				disendNextPlus.LockedCoordinateSystem = theCoordinateSystemDefinitionOfPlan;
			}
		}


		/// <summary>
		/// When the form is loaded...
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Cleared so no elevation message appears until UpdateElevation reports a result.
			this.labTargetVertex.Text = "";

			// Exclude leaders from the selection.
			this.NowYouSeeMe();

			// Fill in initial values.
			this.InitFromSettings();

			// Setup help provider.
			if (!this.DesignMode)
				ihpHelpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;

			// The help keyword and navigator are set even in design mode; only the help file path
			// depends on a running office.
			ihpHelpProvider.SetHelpNavigator(this, HelpNavigator.TableOfContents);
			ihpHelpProvider.SetHelpKeyword(this, "Construction/Elevate_Contour");
		}


		/// <summary>
		/// Exclude leaders of the plan layout from the selection.
		/// </summary>
		private void NowYouSeeMe()
		{
			// Add leaders to the exclude list.
			foreach (ISnapIn theSnapIn in TheProject.GetMemberContainer(MandatoryContainers.PlanLayoutContainer))
			{
				if (theSnapIn is Leader)
				{
					// The exclusion list is built once per load, from the entities in the plan
					// layout container at that moment.
					selectEntity.AddExcludedSerial(((IUnique)theSnapIn).SerialNumber);
				}
			}
		}


		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// Settings are written here, so values edited in the window persist only when
					// the window is disposed with components created.
					this.SaveToSettings();

					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElevateContourUI));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			this.ebcElevateContour = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.disendNextPlus = new Brimeto.Vce.UI.Controls.DistanceEdit();
			this.stpPrior = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
			this.btnIncrement = new System.Windows.Forms.Button();
			this.btnCurrent = new System.Windows.Forms.Button();
			this.rbDown = new System.Windows.Forms.RadioButton();
			this.rbUp = new System.Windows.Forms.RadioButton();
			this.labIncrement = new System.Windows.Forms.Label();
			this.labDirection = new System.Windows.Forms.Label();
			this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.ebcSelectPlan = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.btnElevationPlus = new System.Windows.Forms.Button();
			this.btnElevationMinus = new System.Windows.Forms.Button();
			this.eeElevation = new Brimeto.Vce.UI.Controls.ElevationEdit();
			this.labCurrent = new System.Windows.Forms.Label();
			this.selectEntity = new Brimeto.Vce.UI.Controls.SelectEntity();
			this.labTargetVertex = new System.Windows.Forms.Label();
			this.labSelectPlan = new System.Windows.Forms.Label();
			this.ihpHelpProvider = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
			this.itsToolTips = new System.Windows.Forms.ToolTip(this.components);
			this.cbAutoIncrement = new System.Windows.Forms.CheckBox();
			this.ButtonPanel.SuspendLayout();
			this.ebcElevateContour.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
			this.ultraExplorerBar1.SuspendLayout();
			this.ebcSelectPlan.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
			// 
			// cbAutoIncrement
			// 
			resources.ApplyResources(this.cbAutoIncrement, "cbAutoIncrement");
			this.cbAutoIncrement.BackColor = System.Drawing.Color.Transparent;
			this.cbAutoIncrement.Name = "cbAutoIncrement";
			this.cbAutoIncrement.UseVisualStyleBackColor = false;
			// 
			// Cancel
			// 
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Click += new System.EventHandler(this.btnCancel_OnClick);
			// 
			// Ok
			// 
			resources.ApplyResources(this.Ok, "Ok");
			this.Ok.Click += new System.EventHandler(this.btnOK_OnClick);
			// 
			// ebcElevateContour
			// 
			this.ebcElevateContour.Controls.Add(this.cbAutoIncrement);
			this.ebcElevateContour.Controls.Add(this.disendNextPlus);
			this.ebcElevateContour.Controls.Add(this.btnIncrement);
			this.ebcElevateContour.Controls.Add(this.btnCurrent);
			this.ebcElevateContour.Controls.Add(this.rbDown);
			this.ebcElevateContour.Controls.Add(this.rbUp);
			this.ebcElevateContour.Controls.Add(this.labDirection);
			this.ebcElevateContour.Controls.Add(this.labIncrement);
			resources.ApplyResources(this.ebcElevateContour, "ebcElevateContour");
			this.ebcElevateContour.Name = "ebcElevateContour";
			// 
			// disendNextPlus
			// 
			this.disendNextPlus.AutoTabInGrid = false;
			resources.ApplyResources(this.disendNextPlus, "disendNextPlus");
			this.disendNextPlus.BackColor = System.Drawing.Color.Transparent;
			this.disendNextPlus.CursorStyle = Brimeto.Sdk.UI.CursorStyle.TextCursor;
			this.disendNextPlus.DistanceMin = 0D;
			this.disendNextPlus.Name = "disendNextPlus";
			this.disendNextPlus.ShowCircleCursor = false;
			this.disendNextPlus.StatusProvider = this.stpPrior;
			this.disendNextPlus.TabsNeeded = 0;
			// 
			// btnIncrement
			// 
			resources.ApplyResources(this.btnIncrement, "btnIncrement");
			this.btnIncrement.Name = "btnIncrement";
			this.btnIncrement.UseVisualStyleBackColor = true;
			this.btnIncrement.Click += new System.EventHandler(this.btnIncrement_OnClick);
			// 
			// btnCurrent
			// 
			resources.ApplyResources(this.btnCurrent, "btnCurrent");
			this.btnCurrent.Name = "btnCurrent";
			this.btnCurrent.UseVisualStyleBackColor = true;
			this.btnCurrent.Click += new System.EventHandler(this.btnCurrent_OnClick);
			// 
			// rbDown
			// 
			resources.ApplyResources(this.rbDown, "rbDown");
			this.rbDown.BackColor = System.Drawing.Color.Transparent;
			this.rbDown.Name = "rbDown";
			this.rbDown.TabStop = true;
			this.rbDown.UseVisualStyleBackColor = false;
			// 
			// rbUp
			// 
			resources.ApplyResources(this.rbUp, "rbUp");
			this.rbUp.BackColor = System.Drawing.Color.Transparent;
			this.rbUp.Name = "rbUp";
			this.rbUp.TabStop = true;
			this.rbUp.UseVisualStyleBackColor = false;
			// 
			// labIncrement
			// 
			resources.ApplyResources(this.labIncrement, "labIncrement");
			this.labIncrement.BackColor = System.Drawing.Color.Transparent;
			this.labIncrement.Name = "labIncrement";
			// 
			// labDirection
			// 
			resources.ApplyResources(this.labDirection, "labDirection");
			this.labDirection.BackColor = System.Drawing.Color.Transparent;
			this.labDirection.Name = "labDirection";
			// 
			// ultraExplorerBar1
			// 
			resources.ApplyResources(this.ultraExplorerBar1, "ultraExplorerBar1");
			this.ultraExplorerBar1.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
			appearance1.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(appearance1.FontData, "ultraExplorerBar1.Appearance.FontData");
			resources.ApplyResources(appearance1, "appearance1");
			appearance1.ForceApplyResources = "";
			this.ultraExplorerBar1.Appearance = appearance1;
			this.ultraExplorerBar1.AnimationEnabled = false;
			this.ultraExplorerBar1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraExplorerBar1.Controls.Add(this.ebcElevateContour);
			this.ultraExplorerBar1.Controls.Add(this.ebcSelectPlan);
			ultraExplorerBarGroup1.Container = this.ebcElevateContour;
			ultraExplorerBarGroup1.Settings.ContainerHeight = 119;
			ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
			ultraExplorerBarGroup1.ForceApplyResources = "";
			ultraExplorerBarGroup2.Container = this.ebcSelectPlan;
			ultraExplorerBarGroup2.Settings.ContainerHeight = 125;
			resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
			ultraExplorerBarGroup2.ForceApplyResources = "";
			this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
			this.ultraExplorerBar1.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			this.ultraExplorerBar1.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			this.ultraExplorerBar1.Margins.Bottom = 6;
			this.ultraExplorerBar1.Margins.Left = 6;
			this.ultraExplorerBar1.Margins.Right = 6;
			this.ultraExplorerBar1.Margins.Top = 6;
			this.ultraExplorerBar1.Name = "ultraExplorerBar1";
			this.ultraExplorerBar1.ShowDefaultContextMenu = false;
			this.ultraExplorerBar1.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
			this.ultraExplorerBar1.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ultraExplorerBar1_OnGroupCollapsing);
			// 
			// ebcSelectPlan
			// 
			this.ebcSelectPlan.Controls.Add(this.btnElevationPlus);
			this.ebcSelectPlan.Controls.Add(this.btnElevationMinus);
			this.ebcSelectPlan.Controls.Add(this.eeElevation);
			this.ebcSelectPlan.Controls.Add(this.labCurrent);
			this.ebcSelectPlan.Controls.Add(this.selectEntity);
			this.ebcSelectPlan.Controls.Add(this.labTargetVertex);
			this.ebcSelectPlan.Controls.Add(this.labSelectPlan);
			resources.ApplyResources(this.ebcSelectPlan, "ebcSelectPlan");
			this.ebcSelectPlan.Name = "ebcSelectPlan";
			// 
			// btnElevationPlus
			// 
			resources.ApplyResources(this.btnElevationPlus, "btnElevationPlus");
			this.btnElevationPlus.Name = "btnElevationPlus";
			this.btnElevationPlus.UseVisualStyleBackColor = true;
			this.btnElevationPlus.Click += new System.EventHandler(this.btnDown_OnClick);
			// 
			// btnElevationMinus
			// 
			resources.ApplyResources(this.btnElevationMinus, "btnElevationMinus");
			this.btnElevationMinus.Name = "btnElevationMinus";
			this.btnElevationMinus.UseVisualStyleBackColor = true;
			this.btnElevationMinus.Click += new System.EventHandler(this.btnUp_OnClick);
			// 
			// eeElevation
			// 
			this.eeElevation.AutoTabInGrid = false;
			resources.ApplyResources(this.eeElevation, "eeElevation");
			this.eeElevation.BackColor = System.Drawing.Color.Transparent;
			this.eeElevation.CursorStyle = Brimeto.Sdk.UI.CursorStyle.TextCursor;
			((AngularDesignerProperties)this.eeElevation.FormatProperty).SingleRevolutionMode = 2;
			this.eeElevation.Name = "eeElevation";
			this.eeElevation.TabsNeeded = 0;
			this.eeElevation.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.eeElevation_OnValueChanged);
			// 
			// labCurrent
			// 
			resources.ApplyResources(this.labCurrent, "labCurrent");
			this.labCurrent.BackColor = System.Drawing.Color.Transparent;
			this.labCurrent.Name = "labCurrent";
			// 
			// selectEntity
			// 
			this.selectEntity.AutoTabInGrid = false;
			this.selectEntity.BackColor = System.Drawing.Color.Transparent;
			this.selectEntity.CursorStyle = Brimeto.Sdk.UI.CursorStyle.PickEntityCursor;
			resources.ApplyResources(this.selectEntity, "selectEntity");
			this.selectEntity.Name = "selectEntity";
			this.selectEntity.ReadOnly = true;
			this.selectEntity.TabsNeeded = 0;
			this.selectEntity.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.selectEntity_OnValueChanged);
			// 
			// labTargetVertex
			// 
			resources.ApplyResources(this.labTargetVertex, "labTargetVertex");
			this.labTargetVertex.BackColor = System.Drawing.Color.Transparent;
			this.labTargetVertex.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labTargetVertex.Name = "labTargetVertex";
			// 
			// labSelectPlan
			// 
			resources.ApplyResources(this.labSelectPlan, "labSelectPlan");
			this.labSelectPlan.BackColor = System.Drawing.Color.Transparent;
			this.labSelectPlan.Name = "labSelectPlan";
			// 
			// ihpHelpProvider
			// 
			resources.ApplyResources(this.ihpHelpProvider, "ihpHelpProvider");
			this.ihpHelpProvider.Tag = "";
			// 
			// ElevateContourUI
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.Ok;
			this.CancelButton = this.Cancel;
			this.Controls.Add(this.ultraExplorerBar1);
			this.Name = "ElevateContourUI";
			this.Controls.SetChildIndex(this.ButtonPanel, 0);
			this.Controls.SetChildIndex(this.ultraExplorerBar1, 0);
			this.ButtonPanel.ResumeLayout(false);
			this.ebcElevateContour.ResumeLayout(false);
			this.ebcElevateContour.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
			this.ultraExplorerBar1.ResumeLayout(false);
			this.ebcSelectPlan.ResumeLayout(false);
			this.ebcSelectPlan.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loads the stored interval, elevation, direction and auto-increment flag into the
		/// editors; SaveToSettings writes the same four values back.
		/// </summary>
		private void InitFromSettings()
		{
			double theIncrement = ContourIntervalSettings.Interval;
			double theElevation = ContourIntervalSettings.CurrentElevation;
			bool theIncrementDirection = ContourIntervalSettings.IncrementDirection;

			eeElevation.SetElevation(theElevation, TheProject);
			disendNextPlus.SetDistance(theIncrement, TheProject);

			// Evaluates to theIncrementDirection itself: true checks Up, false checks Down.
			this.rbUp.Checked = (theIncrementDirection == true ? 0 : 1) == 0;
			this.rbDown.Checked = !theIncrementDirection;
			this.cbAutoIncrement.Checked = ContourIntervalSettings.AutoIncrement;
		}

		private void SaveToSettings()
		{
			ContourIntervalSettings.Interval = disendNextPlus.Distance;
			ContourIntervalSettings.AutoIncrement = this.cbAutoIncrement.Checked;
			// Stored as true when Up is checked, matching how InitFromSettings reads it back.
			ContourIntervalSettings.IncrementDirection = this.rbUp.Checked;
			ContourIntervalSettings.CurrentElevation = eeElevation.Elevation;
		}

		/// <summary>
		/// Checks the inputs in a fixed order and stops at the first failure, attaching a message
		/// to the failing control; on success it replaces itsContour with a Contour for the picked
		/// entity carrying the editor's elevation.
		/// </summary>
		private bool HaveValidParameters()
		{
			// Clear prior errors.
			this.stpPrior.SetError(this, string.Empty);
			// Errors are cleared first so a message from an earlier attempt does not stay on a
			// control that is now valid.
			this.stpPrior.SetError(this.selectEntity, string.Empty);
			this.stpPrior.SetError(this.disendNextPlus, string.Empty);
			this.stpPrior.SetError(this.eeElevation, string.Empty);

			// The increment still holds an error.
			if (this.disendNextPlus.StatusMessage != string.Empty)
			{
				// The editor already shows its own status message, so this case only moves focus
				// and sets no new error.
				this.disendNextPlus.Focus();
				return false;
			}

			// If no entity has been selected.
			if ((this.selectEntity.SerialNumber == 0 ? 0 : 1) == 0)
			{
				// A serial number of zero is treated as no selection.
				this.stpPrior.SetError(this.selectEntity, AssemblyContext.GetResourceString("Construction:EntityRequired", true));
				return false;
			}

			// Increment required.
			if (this.cbAutoIncrement.Checked && double.IsNaN(this.disendNextPlus.Distance))
			{
				// An unset interval is rejected only when auto-increment needs it after the
				// update.
				this.stpPrior.SetError(this.disendNextPlus, AssemblyContext.GetResourceString("Construction:IncrementBad", true));
				return false;
			}

			// Elevation required.
			if (double.IsNaN(this.eeElevation.Elevation))
			{
				this.stpPrior.SetError(this.eeElevation, AssemblyContext.GetResourceString("Construction:ElevationBad", true));
				return false;
			}

			// Next, make sure it's the right kind of entity.
			ISnapIn theSnapIn = TheProject.Concordance.Lookup(this.selectEntity.SerialNumber);
			IPolyseg theChainEntity = theSnapIn as IPolyseg;

			// If it's a bad type.
			if ((theChainEntity == null ? 0 : 1) == 0)
			{
				this.stpPrior.SetError(this.selectEntity, AssemblyContext.GetResourceString("Construction:NoChainByContour", true));
				return false;
			}

			// If this is the first pass or the entity has changed.
			if ((this.itsContour != null ? 0 : 1) == 0)
			{
				// Picking the same entity again fails here with no message, so the elevation is
				// not reapplied to it.
				if (this.itsContour.Same(theChainEntity))
					return false;
			}

			// So far, so good. Check if the polyseg id modifiable.
			string theMessage = EditLockingHelper.GetMessage(TheProject, theSnapIn);
			// A non-empty message from the edit locking helper means the entity cannot be changed;
			// the message itself is shown as the error.
			if ((!string.IsNullOrEmpty(theMessage) ? 0 : 1) == 0)
			{
				this.stpPrior.SetError(this.selectEntity, theMessage);
				return false;
			}

			// Build a list, and remember current plan so we don't ask twice.
			this.itsContour = new Contour(theChainEntity);
			this.itsContour.Elevation = this.eeElevation.Elevation;

			return true;
		}

		/// <summary>
		/// Applies itsContour's elevation and, when SetElevation reports true, shows that elevation
		/// formatted as a layout elevation inside the TransferInfo resource text.
		/// </summary>
		private void UpdateElevation()
		{
			if (itsContour.SetElevation())
			{
				Coordinate coord = TheProject.Units.Coordinate as Coordinate;

				const CoordinateType type = CoordinateType.LayoutElevation;
				CoordinateFormatProperties properties = ((CoordinateFormatProperties)((IUnitBase)TheProject.Units.Coordinate).Properties).Copy();
				string format = string.Format(AssemblyContext.GetResourceString("Construction:TransferInfo", true),
					coord.Format(type, this.itsContour.Elevation, properties));

				// Show the new elevation.
				this.labTargetVertex.Text = format;
				// Forces a repaint right away, since the handler keeps running under the wait
				// cursor before the label could otherwise redraw.
				this.labTargetVertex.Refresh();
			}
		}

		/// <summary>
		/// Groups the elevation change between begin and end marks named after the command's
		/// caption; Commit is reached only when UpdateElevation returns normally, and the method
		/// returns true on every path that completes.
		/// </summary>
		private bool UpdateProject()
		{
			ITransactionControl theTransactionManager = TheProject.TransactionManager;
			theTransactionManager.AddBeginMark(CommandGranularity.Complete, base.Command.Caption);
			using (TransactMethodCall theTransactMethodCall = new TransactMethodCall((ITransactionCollector)theTransactionManager))
			{
				// Update the contour.
				UpdateElevation();

				// Accept the transaction.
				theTransactMethodCall.Commit();
			}
			theTransactionManager.AddEndMark(CommandGranularity.Complete);
			return true;
		}


		private void btnOK_OnClick(object sender, System.EventArgs e)
		{
			// Disposed in the finally block, so the wait cursor ends on early return and on
			// exceptions alike.
			PostWaitCursor thePostWaitCursor = new PostWaitCursor();
			try
			{
				// If we don't have valid parameters and a real update then leave early.
				if ((!this.HaveValidParameters() ? 0 : 1) == 0)
					return;

				if (UpdateProject())
				{
					if (this.cbAutoIncrement.Checked)
					{
						if ((!double.IsNaN(this.disendNextPlus.Distance) ? 0 : 1) == 0)
						{
							double theCurrentElevation = this.eeElevation.Elevation;
							// With Up checked the interval is added, otherwise subtracted; for
							// example elevation 100 and interval 2 become 102 with Up and 98 with
							// Down, ready for the next pick.
							double delta = (this.rbUp.Checked ? 1 : 0) != 0 ? this.disendNextPlus.Distance : -this.disendNextPlus.Distance;
							this.eeElevation.SetElevation(theCurrentElevation + delta, TheProject);
						}
					}
				}
			}
			finally
			{
				if (thePostWaitCursor != null)
				{
					thePostWaitCursor.Dispose();
				}
			}
		}


		private void btnCancel_OnClick(object sender, System.EventArgs e)
		{
			CloseCommand();
		}

		/// <summary>
		/// Group settings turn off the expansion indicator, so this cancels every collapse and both
		/// groups stay open.
		/// </summary>
		private void ultraExplorerBar1_OnGroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
		{
			// Disable expando arrow and prevent collapsing.
			if ((!e.Group.SettingsResolved.ShowExpansionIndicator ? 0 : 1) == 0)
			{
				e.Cancel = true;
			}
		}


		/// <summary>
		/// Lowers the interval by half a display unit converted to a distance; an unset interval
		/// counts as 0, and a result below zero is dropped, so 0.3 minus 0.5 leaves the field
		/// unchanged.
		/// </summary>
		private void btnIncrement_OnClick(object sender, System.EventArgs e)
		{
			Linear theLinear = TheProject.Units.Linear as Linear;

			double dNewIncrement = this.disendNextPlus.Distance;
			dNewIncrement = double.IsNaN(dNewIncrement) ? 0 : dNewIncrement;

			const LinearType type = LinearType.Distance;
			double dValue = 0.5;

			dNewIncrement -= theLinear.Convert(theLinear.DisplayType, dValue, type);
			if (dNewIncrement >= 0)
				this.disendNextPlus.SetDistance(dNewIncrement, TheProject);
		}


		/// <summary>
		/// Raises the interval field, not the elevation, by half a display unit converted to a
		/// distance; an unset interval starts from 0.
		/// </summary>
		private void btnCurrent_OnClick(object sender, System.EventArgs e)
		{
			Linear theLinear = TheProject.Units.Linear as Linear;

			double dNewElevation = this.disendNextPlus.Distance;
			dNewElevation = double.IsNaN(dNewElevation) ? 0 : dNewElevation;

			const LinearType type = LinearType.Distance;
			double dValue = 0.5;

			dNewElevation += theLinear.Convert(theLinear.DisplayType, dValue, type);
			this.disendNextPlus.SetDistance(dNewElevation, TheProject);
		}


		/// <summary>
		/// Wired to btnElevationMinus; subtracts the interval from the elevation, for example 100
		/// minus 2 gives 98, and does nothing while the interval is unset.
		/// </summary>
		private void btnUp_OnClick(object sender, System.EventArgs e)
		{
			if ((!double.IsNaN(this.disendNextPlus.Distance) ? 0 : 1) == 0)
			{
				double dCurrent = this.eeElevation.Elevation;
				this.eeElevation.SetElevation(dCurrent - this.disendNextPlus.Distance, TheProject);
			}
		}


		/// <summary>
		/// Wired to btnElevationPlus; adds the interval to the elevation and does nothing while the
		/// interval is unset.
		/// </summary>
		private void btnDown_OnClick(object sender, System.EventArgs e)
		{
			if ((!double.IsNaN(this.disendNextPlus.Distance) ? 0 : 1) == 0)
			{
				double dCurrent = this.eeElevation.Elevation;
				this.eeElevation.SetElevation(dCurrent + this.disendNextPlus.Distance, TheProject);
			}
		}


		private void selectEntity_OnValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			// A pick applies immediately, running the full validation, update and auto-increment
			// path of the OK button.
			this.btnOK_OnClick(sender, e);
		}


		private void eeElevation_OnValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			// If the value changed via keyboard entry, move forward.
			if (e.Cause == Brimeto.Sdk.UI.InputMethod.Keyboard)
			{
				// Keyboard entry moves focus to the picker so the next entity can be picked
				// straight away.
				this.selectEntity.Focus();
			}
		}
	}
}
