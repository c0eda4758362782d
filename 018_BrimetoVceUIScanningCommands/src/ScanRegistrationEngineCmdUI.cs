/*
 * Hosts four scanning sub-commands (automatic registration, pairwise registration, overall
 * refinement, georeferencing), each with its CommandUI docked in its own page of one tab control.
 * The constructor creates the sub-commands and places their controls. Each tab change hands the
 * entity selection of the previously shown tab to the newly shown one, sets the shared Ok button's
 * visibility and text, and shows or hides the pairwise views. Ok runs the action of the active
 * tab. Cancel detaches the sub-controls and closes the command. The selected tab index is saved to
 * options on close and restored on load.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.UI.ScanningCommands
{
	/// <summary>
	/// Owns the four sub-commands and disposes only their CommandUI controls. The tab pages are the
	/// only place those controls are shown.
	/// </summary>
	public class ScanRegistrationEngineCmdUI : ScanningCommandUI
	{
		private PairwiseScanRegistrationCmd m_pairwiseScanRegistrationCmd;

		private AutomaticScanRegistrationCmd m_AutomaticScanRegistrationCmd;

		private OverallRefinementCmd m_refinementCommand;

		private ScanGeoreferencingCmd m_ScanGeoreferencingCmd;

		/// <summary>
		/// Tab that was selected before the change being handled. It is null until the selection
		/// handler first finishes. The handler reads it to choose where a selection comes from,
		/// then overwrites it as its last step.
		/// </summary>
		private TabPage m_CurrentTabPage;

		/// <summary>
		/// Its key is the command key followed by a new Guid, so every panel instance registers a
		/// distinct tool key.
		/// </summary>
		private ButtonTool m_ContextMenuButton;

		private System.ComponentModel.IContainer components;

		private TabControl extendedProperties;

		private TabPage refinementTabPage;

		private TabPage refinementGlobalTabPage;

		private TabPage scanGeoreferencingTabPage;

		private StatusProvider statusProvider1;

		private TabPage automaticScanRegistrationTabPage;

		public ScanRegistrationEngineCmdUI(ScanRegistrationEngineCmd cmd)
			: base((ScanningCommand)cmd)
		{
			// Must run first: the tab control and tab pages used below are created here.
			InitializeComponent();
			m_pairwiseScanRegistrationCmd = new PairwiseScanRegistrationCmd();
			m_refinementCommand = new OverallRefinementCmd();
			m_ScanGeoreferencingCmd = new ScanGeoreferencingCmd();
			m_AutomaticScanRegistrationCmd = new AutomaticScanRegistrationCmd();
			// Fill docking makes each sub-command control take up its whole tab page.
			m_pairwiseScanRegistrationCmd.CommandUI.Dock = DockStyle.Fill;
			m_refinementCommand.CommandUI.Dock = DockStyle.Fill;
			m_ScanGeoreferencingCmd.CommandUI.Dock = DockStyle.Fill;
			m_AutomaticScanRegistrationCmd.CommandUI.Dock = DockStyle.Fill;
			extendedProperties.ShowToolTips = true;
			automaticScanRegistrationTabPage.Controls.Add(m_AutomaticScanRegistrationCmd.CommandUI);
			refinementTabPage.Controls.Add(m_pairwiseScanRegistrationCmd.CommandUI);
			refinementGlobalTabPage.Controls.Add(m_refinementCommand.CommandUI);
			scanGeoreferencingTabPage.Controls.Add(m_ScanGeoreferencingCmd.CommandUI);
			automaticScanRegistrationTabPage.ToolTipText = StringTable.AutomaticTab_tooltip;
			refinementTabPage.ToolTipText = StringTable.PairwiseTab_tooltip;
			refinementGlobalTabPage.ToolTipText = StringTable.OverallRefinementCmd_ToolTip_Text;
			scanGeoreferencingTabPage.ToolTipText = StringTable.GeoreferencingCmd_ToolTip_Text;
			m_ContextMenuButton = new ButtonTool(((IBaseCommand)base.Command).Key + Guid.NewGuid());
			// Caption and small image are copied from the command registered as
			// "CTLShowContextMenu".
			ICommand command = (ICommand)BrimetoOffice.TheOffice.CommandProcessor.CommandList["CTLShowContextMenu"];
			m_ContextMenuButton.SharedProps.Caption = command.Caption;
			m_ContextMenuButton.SharedProps.AppearancesSmall.Appearance.Image = command.ImageSmall.ToBitmap(false);
			// The command's internal tool list is replaced so that it holds only this button.
			base.Command.InternalTools = new ToolBase[1] { m_ContextMenuButton };
		}

		protected override void Dispose(bool disposing)
		{
			// The IsDisposed check keeps a second call from disposing the child controls again.
			// base.Dispose is still called in every case.
			if (!IsDisposed && disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Only each sub-command's CommandUI is disposed, not the sub-command object.
				if (m_pairwiseScanRegistrationCmd != null)
				{
					m_pairwiseScanRegistrationCmd.CommandUI.Dispose();
				}
				if (m_AutomaticScanRegistrationCmd != null)
				{
					m_AutomaticScanRegistrationCmd.CommandUI.Dispose();
				}
				if (m_refinementCommand != null)
				{
					m_refinementCommand.CommandUI.Dispose();
				}
				if (m_ScanGeoreferencingCmd != null)
				{
					m_ScanGeoreferencingCmd.CommandUI.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		protected override void OnLoad(EventArgs e)
		{
			// Index order follows the Controls.Add order in InitializeComponent: 0 automatic, 1
			// pairwise, 2 overall refinement, 3 georeferencing. The default 0 opens the automatic
			// tab.
			extendedProperties.SelectedIndex = OptionsManager.GetInt("ScanRegistrationEngine.HandleMargin", 0);
			// Called directly because assigning an unchanged SelectedIndex raises no event. This
			// still sets up the Ok button and the pairwise views. m_CurrentTabPage is null here,
			// so no selection is carried over.
			tabControl1_SelectedIndexChanged(null, null);
		}

		protected override void CloseCommand()
		{
			// The index is stored before the base close, while the tab control is still in use.
			OptionsManager.SetValue("ScanRegistrationEngine.HandleMargin", extendedProperties.SelectedIndex);
			base.CloseCommand();
			// After closing, the project is recomputed if needed and every view is invalidated so
			// it repaints with the result.
			ProcessRawDataHelper.RecomputeProjectIfNecessary(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
			ViewBase[] views = GetViews();
			Action<ViewBase> action = delegate(ViewBase viewBase)
			{
				((Control)viewBase).Invalidate();
			};
			views.ForEach(action);
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Only the pairwise control gets PrepareDeletion before it is removed.
			if (m_pairwiseScanRegistrationCmd != null)
			{
				((PairwiseScanRegistrationCmdUI)m_pairwiseScanRegistrationCmd.CommandUI).PrepareDeletion();
				refinementTabPage.Controls.Remove(m_pairwiseScanRegistrationCmd.CommandUI);
			}
			if (m_refinementCommand != null)
			{
				refinementGlobalTabPage.Controls.Remove(m_refinementCommand.CommandUI);
			}
			if (m_AutomaticScanRegistrationCmd != null)
			{
				automaticScanRegistrationTabPage.Controls.Remove(m_AutomaticScanRegistrationCmd.CommandUI);
			}
			if (m_ScanGeoreferencingCmd != null)
			{
				scanGeoreferencingTabPage.Controls.Remove(m_ScanGeoreferencingCmd.CommandUI);
			}
			// The removed controls stay referenced by the fields, so Dispose still disposes them
			// later.
			CloseCommand();
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ok shows only on the pairwise and georeferencing tabs. On the automatic and overall
			// refinement tabs it is hidden, and its text is cleared below.
			base.Ok.Visible = extendedProperties.SelectedTab == refinementTabPage || extendedProperties.SelectedTab == scanGeoreferencingTabPage;
			// Leaving the georeferencing tab clears its point-pair feedback.
			if (m_ScanGeoreferencingCmd != null && m_CurrentTabPage == scanGeoreferencingTabPage)
			{
				((ScanGeoreferencingCmdUI)m_ScanGeoreferencingCmd.CommandUI).ResetPointPairFeedback();
			}
			// Each target branch first rebuilds its station list, then fills its combo from the
			// tab just left. The pairwise tab supplies ReferenceEntitySelection; the others supply
			// CurrentEntitySelection. For example, going from pairwise to overall refinement
			// passes the pairwise ReferenceEntitySelection to OverallRefinementCmdUI.UpdateCombo.
			if (extendedProperties.SelectedTab == refinementGlobalTabPage)
			{
				if (m_refinementCommand != null)
				{
					m_refinementCommand.DefineListOfStationsToAnalyze(false);
					if (m_pairwiseScanRegistrationCmd != null && m_CurrentTabPage == refinementTabPage)
					{
						((OverallRefinementCmdUI)m_refinementCommand.CommandUI).UpdateCombo(m_pairwiseScanRegistrationCmd.ReferenceEntitySelection);
					}
					else if (m_ScanGeoreferencingCmd != null && m_CurrentTabPage == scanGeoreferencingTabPage)
					{
						((OverallRefinementCmdUI)m_refinementCommand.CommandUI).UpdateCombo(m_ScanGeoreferencingCmd.CurrentEntitySelection);
					}
					else if (m_AutomaticScanRegistrationCmd != null && m_CurrentTabPage == automaticScanRegistrationTabPage)
					{
						((OverallRefinementCmdUI)m_refinementCommand.CommandUI).UpdateCombo(m_AutomaticScanRegistrationCmd.CurrentEntitySelection);
					}
				}
				base.Ok.Text = string.Empty;
			}
			else if (extendedProperties.SelectedTab == automaticScanRegistrationTabPage)
			{
				if (m_AutomaticScanRegistrationCmd != null)
				{
					// Same pattern for the automatic tab. If the previous tab was null or this
					// same tab, only the station list is rebuilt.
					m_AutomaticScanRegistrationCmd.DefineListOfStationsToAnalyze(false);
					if (m_pairwiseScanRegistrationCmd != null && m_CurrentTabPage == refinementTabPage)
					{
						((AutomaticScanRegistrationCmdUI)m_AutomaticScanRegistrationCmd.CommandUI).UpdateCombo(m_pairwiseScanRegistrationCmd.ReferenceEntitySelection);
					}
					else if (m_ScanGeoreferencingCmd != null && m_CurrentTabPage == scanGeoreferencingTabPage)
					{
						((AutomaticScanRegistrationCmdUI)m_AutomaticScanRegistrationCmd.CommandUI).UpdateCombo(m_ScanGeoreferencingCmd.CurrentEntitySelection);
					}
					else if (m_refinementCommand != null && m_CurrentTabPage == refinementGlobalTabPage)
					{
						((AutomaticScanRegistrationCmdUI)m_AutomaticScanRegistrationCmd.CommandUI).UpdateCombo(m_refinementCommand.CurrentEntitySelection);
					}
				}
				base.Ok.Text = string.Empty;
			}
			else if (extendedProperties.SelectedTab == scanGeoreferencingTabPage)
			{
				if (m_ScanGeoreferencingCmd != null)
				{
					m_ScanGeoreferencingCmd.DefineListOfStationsToAnalyze(false);
					if (m_pairwiseScanRegistrationCmd != null && m_CurrentTabPage == refinementTabPage)
					{
						((ScanGeoreferencingCmdUI)m_ScanGeoreferencingCmd.CommandUI).UpdateCombo(m_pairwiseScanRegistrationCmd.ReferenceEntitySelection);
					}
					else if (m_refinementCommand != null && m_CurrentTabPage == refinementGlobalTabPage)
					{
						((ScanGeoreferencingCmdUI)m_ScanGeoreferencingCmd.CommandUI).UpdateCombo(m_refinementCommand.CurrentEntitySelection);
					}
					else if (m_AutomaticScanRegistrationCmd != null && m_CurrentTabPage == automaticScanRegistrationTabPage)
					{
						((ScanGeoreferencingCmdUI)m_ScanGeoreferencingCmd.CommandUI).UpdateCombo(m_AutomaticScanRegistrationCmd.CurrentEntitySelection);
					}
				}
				// On the georeferencing tab, Ok carries the georeferencing label.
				base.Ok.Text = StrongTypedStringTable.ScanGeoreferencing_Ok;
			}
			else if (extendedProperties.SelectedTab == refinementTabPage)
			{
				// Entering the pairwise tab does not rebuild a station list or carry a selection
				// over; only the Ok label changes.
				base.Ok.Text = StrongTypedStringTable.ScanRegistration_Ok;
			}
			else
			{
				base.Ok.Text = string.Empty;
			}
			// Pairwise views are shown only while the pairwise tab is selected and are hidden on
			// every other tab.
			if (m_pairwiseScanRegistrationCmd != null)
			{
				if (extendedProperties.SelectedTab == refinementTabPage)
				{
					((PairwiseScanRegistrationCmdUI)m_pairwiseScanRegistrationCmd.CommandUI).DisplayViews();
				}
				else
				{
					((PairwiseScanRegistrationCmdUI)m_pairwiseScanRegistrationCmd.CommandUI).HideViews();
				}
			}
			// Set last, so that all the comparisons above still see the previous tab.
			m_CurrentTabPage = extendedProperties.SelectedTab;
		}

		/// <summary>
		/// Ok click dispatcher: it adds to the reference on the pairwise or automatic tab and
		/// georeferences on the georeferencing tab. It does nothing on the overall refinement tab.
		/// </summary>
		private void AddSelectedElement(object sender, EventArgs e)
		{
			if (extendedProperties.SelectedTab == refinementTabPage)
			{
				((PairwiseScanRegistrationCmdUI)m_pairwiseScanRegistrationCmd.CommandUI).AddToReference();
			}
			else if (extendedProperties.SelectedTab == scanGeoreferencingTabPage)
			{
				((ScanGeoreferencingCmdUI)m_ScanGeoreferencingCmd.CommandUI).Georeference();
			}
			else if (extendedProperties.SelectedTab == automaticScanRegistrationTabPage)
			{
				((AutomaticScanRegistrationCmdUI)m_AutomaticScanRegistrationCmd.CommandUI).AddToReference();
			}
		}

		/// <summary>
		/// Builds the tab control with pages in the order automatic, pairwise, overall refinement,
		/// georeferencing. This order defines the indexes saved in options. SelectedIndex is set to
		/// 0 before SelectedIndexChanged is hooked, so no handler runs during setup. Cancel and Ok
		/// are wired to the cancel and dispatch handlers.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanRegistrationEngineCmdUI));
			this.extendedProperties = new System.Windows.Forms.TabControl();
			this.automaticScanRegistrationTabPage = new System.Windows.Forms.TabPage();
			this.refinementTabPage = new System.Windows.Forms.TabPage();
			this.refinementGlobalTabPage = new System.Windows.Forms.TabPage();
			this.scanGeoreferencingTabPage = new System.Windows.Forms.TabPage();
			this.statusProvider1 = new StatusProvider(components);
			ButtonPanel.SuspendLayout();
			this.extendedProperties.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(ButtonPanel, "ButtonPanel");
			resources.ApplyResources(Cancel, "Cancel");
			Cancel.Click += new System.EventHandler(cancelButton_Click);
			resources.ApplyResources(Ok, "Ok");
			Ok.Click += new System.EventHandler(AddSelectedElement);
			resources.ApplyResources(this.extendedProperties, "extendedProperties");
			this.extendedProperties.Controls.Add(this.automaticScanRegistrationTabPage);
			this.extendedProperties.Controls.Add(this.refinementTabPage);
			this.extendedProperties.Controls.Add(this.refinementGlobalTabPage);
			this.extendedProperties.Controls.Add(this.scanGeoreferencingTabPage);
			this.extendedProperties.Name = "extendedProperties";
			this.extendedProperties.SelectedIndex = 0;
			this.extendedProperties.SelectedIndexChanged += new System.EventHandler(tabControl1_SelectedIndexChanged);
			resources.ApplyResources(this.automaticScanRegistrationTabPage, "automaticScanRegistrationTabPage");
			this.automaticScanRegistrationTabPage.BackColor = System.Drawing.SystemColors.ControlLight;
			this.automaticScanRegistrationTabPage.Name = "automaticScanRegistrationTabPage";
			resources.ApplyResources(this.refinementTabPage, "refinementTabPage");
			this.refinementTabPage.BackColor = System.Drawing.SystemColors.ControlLight;
			this.refinementTabPage.Name = "refinementTabPage";
			resources.ApplyResources(this.refinementGlobalTabPage, "refinementGlobalTabPage");
			this.refinementGlobalTabPage.BackColor = System.Drawing.SystemColors.ControlLight;
			this.refinementGlobalTabPage.Name = "refinementGlobalTabPage";
			resources.ApplyResources(this.scanGeoreferencingTabPage, "scanGeoreferencingTabPage");
			this.scanGeoreferencingTabPage.BackColor = System.Drawing.SystemColors.ControlLight;
			this.scanGeoreferencingTabPage.Name = "scanGeoreferencingTabPage";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.extendedProperties);
			this.Name = "ScanRegistrationEngineCmdUI";
			this.Controls.SetChildIndex(ButtonPanel, 0);
			this.Controls.SetChildIndex(this.extendedProperties, 0);
			ButtonPanel.ResumeLayout(false);
			ButtonPanel.PerformLayout();
			this.extendedProperties.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
