/*
 * Runs a clip-lines command from a task-pane form. The user fills two selectors: the clipping
 * members in m_ClippingPolysegs and the members to clip in m_ClipTo. The user also picks one of
 * three cut modes with radio buttons. On OK, ValidateInput checks the selections, and DoProcess
 * runs ClipLines.Clip inside a transaction and then resets both selectors. While one selector has
 * focus, the plan and sheet views highlight the other selector's polysegs. The chosen cut mode is
 * read from OptionsManager on load and written back on dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;

using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

using UIProject = Brimeto.Vce.UI.UIManager.UIProject;
using PolySeg = Brimeto.Vce.Geometry.PolySeg;

namespace Takeoff.UI
{
	public class ClipLinesUI : HighlightingCommandUI
	{
		private StatusProvider m_MainWindowErrorProvider;
		private IContainer m_components;
		private UltraExplorerBar UltraExplorerBar1;
		private UltraExplorerBarContainerControl UltraExplorerBarContainerControl1;
		private UltraExplorerBarContainerControl UltraExplorerBarContainerControl2;
		private MemberSelection m_ClippingPolysegs;
		private Label label1;
		private MemberSelection m_ClipTo;
		private Label label2;
		private Label m_OptComment;
		private RadioButton m_OptCutOutside;
		private RadioButton m_OptCutCommon;
		private RadioButton m_OptCutInside;
		private IndependentZHelpProvider m_Help;
		private ButtonTool b_resetSelector;
		private ButtonTool b_resetTarget;
		private ButtonTool b_Compare;
		private ButtonTool reverseAddition;
		/// <summary>
		/// The selector that currently has focus, or null after it loses focus; LoadHighlightBag
		/// uses it to decide which selector's members to highlight.
		/// </summary>
		private Control _focusedControl;
		/// <summary>
		/// View window type GUIDs that LoadHighlightBag draws into; it compares each entry with
		/// viewWindowBase.GetType().GUID.
		/// </summary>
		private List<Guid> _canHighlightIn;
		public ClipLinesUI(ICommand cmd)
			: base(cmd)
		{
			InitializeComponent();


			_canHighlightIn = new List<Guid> { DisplayWindow.HoopsPlanViewGUID, DisplayWindow.HoopsSheetViewGUID };

			// Each selector gets its own handler, and both drop the HIGHLIGHT command from the
			// selector's button context menu.
			SelectionContextMenuHandler _clipToSelectionHandler = new SelectionContextMenuHandler();
			_clipToSelectionHandler.ExcludedCommands = "HIGHLIGHT";
			SelectionContextMenuHandler _selectionHandler = new SelectionContextMenuHandler();
			_selectionHandler.ExcludedCommands = "HIGHLIGHT";

			m_ClippingPolysegs.ButtonContextMenu = _selectionHandler;
			m_ClipTo.ButtonContextMenu = _clipToSelectionHandler;

			IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;


			// Each internal tool's key is the command key plus a suffix, and ToolClick matches
			// e.Tool.Key against these keys. Caption and small image are copied from the command
			// of the matching name.
			b_resetSelector = new ButtonTool(Command.Key + "_RESET_SELECTOR");
			ICommand cmdWipeDown = (ICommand)commandProcessor.CommandList["WIPEDOWN"];
			b_resetSelector.SharedProps.Caption = cmdWipeDown.CleanCaption();
			b_resetSelector.SharedProps.AppearancesSmall.Appearance.Image = cmdWipeDown.ImageSmall.ToBitmap(false);

			// This button is optional: if the lookup yields null, b_resetTarget stays null, is
			// left out of InternalTools, and is skipped by ToolClick.
			ICommand resetTarget = (ICommand)commandProcessor.CommandList["HIGHLIGHT_HYDRAULICS"];
			if (resetTarget != null)
			{
				b_resetTarget = new ButtonTool(Command.Key + "_RESET_TARGET");
				b_resetTarget.SharedProps.Caption = resetTarget.CleanCaption();
				b_resetTarget.SharedProps.AppearancesSmall.Appearance.Image = resetTarget.ImageSmall.ToBitmap(false);
			}

			b_Compare = new ButtonTool(Command.Key + "_COMPARE_BOTH");
			ICommand highlightBoth = (ICommand)commandProcessor.CommandList["HIGHLIGHT_BOTH"];
			b_Compare.SharedProps.Caption = highlightBoth.CleanCaption();
			b_Compare.SharedProps.AppearancesSmall.Appearance.Image = highlightBoth.ImageSmall.ToBitmap(false);

			reverseAddition = new ButtonTool(Command.Key + "_REVERSE_ADDITION");
			ICommand reverseAdditionCommand = (ICommand)commandProcessor.CommandList["REVERSE_ADDITION"];
			reverseAddition.SharedProps.Caption = reverseAdditionCommand.CleanCaption();
			reverseAddition.SharedProps.AppearancesSmall.Appearance.Image = reverseAdditionCommand.ImageSmall.ToBitmap(false);

			if (b_resetTarget != null)
			{
				Command.InternalTools = new ToolBase[] {
					b_resetSelector, b_resetTarget, b_Compare, reverseAddition
				};
			}
			else
			{
				Command.InternalTools = new ToolBase[] {
					b_resetSelector, b_Compare, reverseAddition
				};
			}

			// The clipping selector must hold closed polysegs unless make-common is checked. The
			// clip-to selector accepts any polyseg with nodes, or a UtilityLine.
			m_ClippingPolysegs.IsEntityValidCallback = ValidateHorizontalPolysegAddition;
			m_ClipTo.IsEntityValidCallback = ValidateAllPolysegs;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Checking a restored radio button raises CheckedChanged, which refreshes the labels.
			// The later UpdateDescriptions call covers the case where no checked state changed.
			LoadOptions();

			GlobalSelection.Clear();

			m_OptComment.Text = "";

			UpdateDescriptions();

			if (!DesignMode)
				m_Help.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
			this.m_Help.SetHelpNavigator(this, HelpNavigator.Index);
			this.m_Help.SetHelpKeyword(this, "Takeoff_Refined_Toolsets_Horizontal_Alignment_Clip_Lines");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_components != null)
					m_components.Dispose();
				// The cut mode is persisted only on the disposing path.
				SaveOptions();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Null when no UI project is open; the callers here pass it on without a check.
		/// </summary>
		private Project CurrentCoreProject
		{
			get
			{
				UIProject project = BrimetoOffice.TheOffice.CurrentProject;
				if (project == null)
					return null;
				return project.VceCoreProject;
			}
		}

		/// <summary>
		/// Dispatches a toolbar click to the command named for the clicked tool. A key that matches
		/// none of the buttons does nothing.
		/// </summary>
		internal void ToolClick(ToolClickEventArgs e)
		{
			IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;

			if (e.Tool.Key == b_resetSelector.Key)
			{
				commandProcessor.ExecuteCommand("WIPEDOWN", Array.Empty<object>());
				return;
			}
			if (e.Tool.Key == b_Compare.Key)
			{
				commandProcessor.ExecuteCommand("HIGHLIGHT_BOTH", Array.Empty<object>());
				return;
			}
			if (e.Tool.Key == reverseAddition.Key)
			{
				commandProcessor.ExecuteCommand("REVERSE_ADDITION", Array.Empty<object>());
				return;
			}
			if (b_resetTarget != null)
			{
				if (e.Tool.Key == b_resetTarget.Key)
					commandProcessor.ExecuteCommand("HIGHLIGHT_HYDRAULICS", Array.Empty<object>());
			}
		}

		#region " Windows Form Designer generated code "

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ClipLinesUI));
			Infragistics.Win.Appearance _appearance = new Infragistics.Win.Appearance();
			UltraExplorerBarGroup ctrlGroup = new UltraExplorerBarGroup();
			UltraExplorerBarGroup ccSinglePolyGroup = new UltraExplorerBarGroup();

			m_components = new Container();
			UltraExplorerBarContainerControl1 = new UltraExplorerBarContainerControl();
			m_OptCutCommon = new RadioButton();
			m_OptCutOutside = new RadioButton();
			m_OptCutInside = new RadioButton();
			UltraExplorerBarContainerControl2 = new UltraExplorerBarContainerControl();
			m_OptComment = new Label();
			m_ClipTo = new MemberSelection();
			label2 = new Label();
			m_ClippingPolysegs = new MemberSelection();
			label1 = new Label();
			m_MainWindowErrorProvider = new StatusProvider(m_components);
			UltraExplorerBar1 = new UltraExplorerBar();
			m_Help = new IndependentZHelpProvider();
			ButtonPanel.SuspendLayout();
			((ISupportInitialize)(this.UltraExplorerBar1)).BeginInit();
			SuspendLayout();

			resources.ApplyResources(ButtonPanel, "ButtonPanel");

			resources.ApplyResources(Cancel, "Cancel");
			Cancel.Click += new EventHandler(this.Cancel_Click);

			resources.ApplyResources(Ok, "Ok");
			Ok.Click += new EventHandler(this.Ok_Click);

			_appearance.Cursor = System.Windows.Forms.Cursors.Default;
			UltraExplorerBar1.Appearance = _appearance;
			UltraExplorerBar1.BorderStyle = UIElementBorderStyle.None;

            UltraExplorerBar1.Controls.Add(this.UltraExplorerBarContainerControl1);
            UltraExplorerBar1.Controls.Add(this.UltraExplorerBarContainerControl2);

			resources.ApplyResources(this.UltraExplorerBar1, "UltraExplorerBar1");
			UltraExplorerBar1.Margins.Right = 4;
			UltraExplorerBar1.Margins.Top = 4;
			UltraExplorerBar1.Name = "UltraExplorerBar1";
			UltraExplorerBar1.SettingsKey = "";
			UltraExplorerBar1.ShowDefaultContextMenu = false;
			UltraExplorerBar1.UseLargeGroupHeaderImages = DefaultableBoolean.False;

            UltraExplorerBar1.AcceptsFocus = DefaultableBoolean.False;
            UltraExplorerBar1.AnimationEnabled = false;
            UltraExplorerBarGroupsCollection ucrgCollection = UltraExplorerBar1.Groups;
            UltraExplorerBarGroup[] ccrgCollection = new UltraExplorerBarGroup[] { ctrlGroup, ccSinglePolyGroup };
            ucrgCollection.AddRange(ccrgCollection);
            UltraExplorerBar1.GroupSettings.ShowExpansionIndicator = DefaultableBoolean.False;
            UltraExplorerBar1.Margins.Left = 4;
            UltraExplorerBar1.GroupSettings.Style = GroupStyle.ControlContainer;
            UltraExplorerBar1.Margins.Bottom = 4;
            UltraExplorerBar1.GroupCollapsing += new GroupCollapsingEventHandler(this.ClipTo_GroupCollapsing);

            UltraExplorerBarContainerControl1.Controls.Add(this.m_OptCutCommon);
            UltraExplorerBarContainerControl1.Controls.Add(this.m_OptCutOutside);
            UltraExplorerBarContainerControl1.Controls.Add(this.m_OptCutInside);
			resources.ApplyResources(UltraExplorerBarContainerControl1, "UltraExplorerBarContainerControl1");
			UltraExplorerBarContainerControl1.Name = "UltraExplorerBarContainerControl1";

			resources.ApplyResources(m_OptCutCommon, "OptCutCommon");
			m_OptCutCommon.AutoEllipsis = true;
			m_OptCutCommon.BackColor = System.Drawing.Color.Transparent;
			m_OptCutCommon.Name = "OptCutCommon";
			m_Help.SetShowHelp(m_OptCutCommon, ((Boolean)(resources.GetObject("OptCutCommon.ShowHelp"))));
			m_OptCutCommon.TabStop = true;
			m_OptCutCommon.UseVisualStyleBackColor = false;
			m_OptCutCommon.CheckedChanged += new EventHandler(this.OptCutCommon_CheckedChanged);

			resources.ApplyResources(m_OptCutOutside, "OptCutOutside");
			m_OptCutOutside.AutoEllipsis = true;
			m_OptCutOutside.BackColor = System.Drawing.Color.Transparent;
			m_OptCutOutside.Name = "OptCutOutside";
			m_Help.SetShowHelp(m_OptCutOutside, ((Boolean)(resources.GetObject("OptCutOutside.ShowHelp"))));
			m_OptCutOutside.TabStop = true;
			m_OptCutOutside.UseVisualStyleBackColor = false;
			m_OptCutOutside.CheckedChanged += new EventHandler(this.OptCutOutside_CheckedChanged);

			resources.ApplyResources(m_OptCutInside, "OptCutInside");
			m_OptCutInside.AutoEllipsis = true;
			m_OptCutInside.BackColor = System.Drawing.Color.Transparent;
			m_OptCutInside.Name = "OptCutInside";
			m_Help.SetShowHelp(m_OptCutInside, ((Boolean)(resources.GetObject("OptCutInside.ShowHelp"))));
			m_OptCutInside.TabStop = true;
			m_OptCutInside.UseVisualStyleBackColor = false;
			m_OptCutInside.CheckedChanged += new EventHandler(this.OptCutInside_CheckedChanged);

            UltraExplorerBarContainerControl2.Controls.Add(m_OptComment);
            UltraExplorerBarContainerControl2.Controls.Add(m_ClipTo);
            UltraExplorerBarContainerControl2.Controls.Add(label2);
            UltraExplorerBarContainerControl2.Controls.Add(m_ClippingPolysegs);
            UltraExplorerBarContainerControl2.Controls.Add(label1);
			resources.ApplyResources(UltraExplorerBarContainerControl2, "UltraExplorerBarContainerControl2");
			UltraExplorerBarContainerControl2.Name = "UltraExplorerBarContainerControl2";

			resources.ApplyResources(m_OptComment, "m_OptComment");
			m_OptComment.BackColor = System.Drawing.Color.Transparent;
			m_OptComment.ForeColor = System.Drawing.SystemColors.ControlText;
			m_OptComment.Name = "m_OptComment";

			resources.ApplyResources(m_ClipTo, "m_ClipTo");
			m_ClipTo.BackColor = System.Drawing.Color.Transparent;
			m_ClipTo.Name = "m_ClipTo";
			m_ClipTo.PrePopulate = false;
			m_ClipTo.ProcessGlobalSelectionChanges = false;
			m_ClipTo.UseLocalSelection = true;
			m_ClipTo.Enter += new EventHandler(ClipTo_Enter);
			m_ClipTo.Leave += new EventHandler(m_ClipTo_Leave);

			resources.ApplyResources(label2, "label2");
			label2.BackColor = System.Drawing.Color.Transparent;
			label2.Name = "label2";

			resources.ApplyResources(m_ClippingPolysegs, "m_ClippingPolysegs");
			m_ClippingPolysegs.BackColor = System.Drawing.Color.Transparent;
			m_ClippingPolysegs.Name = "m_ClippingPolysegs";
			m_ClippingPolysegs.PrePopulate = false;
			m_ClippingPolysegs.ProcessGlobalSelectionChanges = false;
			m_ClippingPolysegs.UseLocalSelection = true;
			m_ClippingPolysegs.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OtherSelectors_ValueChanged);
			m_ClippingPolysegs.Enter += new EventHandler(ClippingPolysegs_Enter);
			m_ClippingPolysegs.Leave += new EventHandler(m_ClippingPolysegs_Leave);

			resources.ApplyResources(label1, "label1");
			label1.BackColor = System.Drawing.Color.Transparent;
			label1.Name = "label1";

            ctrlGroup.Container = UltraExplorerBarContainerControl1;
            ctrlGroup.Settings.ContainerHeight = 117;
            ctrlGroup.Settings.Style = GroupStyle.ControlContainer;
			resources.ApplyResources(ctrlGroup, "UltraExplorerBarGroup0");

            ccSinglePolyGroup.Container = UltraExplorerBarContainerControl2;
            ccSinglePolyGroup.Settings.ContainerHeight = 157;
			resources.ApplyResources(ccSinglePolyGroup, "UltraExplorerBarGroup1");

			resources.ApplyResources(this.m_Help, "m_Help");
			m_Help.Tag = "";

			AcceptButton = Ok;
			resources.ApplyResources(this, "$this");
			CancelButton = Cancel;
			Controls.Add(this.UltraExplorerBar1);
			this.Name = "ClipLinesUI";
			Controls.SetChildIndex(ButtonPanel, 0);
			Controls.SetChildIndex(UltraExplorerBar1, 0);
			ButtonPanel.ResumeLayout(false);
			((ISupportInitialize)(this.UltraExplorerBar1)).EndInit();

            ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Stored values: 0 is inside, 1 is outside, 2 is make-common, and 0 is used when nothing
		/// is stored. Any other value leaves the radio buttons as they are.
		/// </summary>
		void LoadOptions()
		{
			switch (OptionsManager.GetInt("Takeoff_ClipTo_CutOption", 0))
			{
				case 0:
					this.m_OptCutInside.Checked = true;
					break;
				case 1:
					this.m_OptCutOutside.Checked = true;
					break;
				case 2:
					this.m_OptCutCommon.Checked = true;
					break;
			}
		}

		void SaveOptions()
		{
			// Mirrors LoadOptions: inside, or no button checked, is saved as 0.
			int optCutOption = 0;
			if (m_OptCutOutside.Checked)
				optCutOption = 1;
			else if (m_OptCutCommon.Checked)
				optCutOption = 2;

			OptionsManager.SetValue("Takeoff_ClipTo_CutOption", optCutOption);
		}

		/// <summary>
		/// Clears every earlier error and the comment text first so stale messages disappear. Then
		/// it reports only the first empty selector and moves focus to it.
		/// </summary>
		bool Validate()
		{
			this.m_MainWindowErrorProvider.SetError(this, string.Empty);
			this.m_MainWindowErrorProvider.SetError(m_ClippingPolysegs, string.Empty);
			this.m_MainWindowErrorProvider.SetError(m_ClipTo, string.Empty);
			this.m_OptComment.Text = "";

			if (this.m_ClippingPolysegs.Count == 0)
			{
				this.m_MainWindowErrorProvider.SetError(m_ClippingPolysegs, AssemblyContext.GetResourceString("ErrAtLeastOneItemMustBeSelected", true));
				this.m_ClippingPolysegs.Focus();
				return false;
			}
			if (this.m_ClipTo.Count == 0)
			{
				this.m_MainWindowErrorProvider.SetError(m_ClipTo, AssemblyContext.GetResourceString("ErrAtLeastOneItemMustBeSelected", true));
				this.m_ClipTo.Focus();
				return false;
			}

			return true;
		}

		bool ValidateInput()
		{
			if (!this.Validate())
				return false;

			List<ISnapIn> ips = this.m_ClippingPolysegs.SelectedMembers(this.CurrentCoreProject).OfType<ISnapIn>().ToList();
			// Members that aren't IPolyseg, or whose computed polyseg is null, are skipped; one
			// closed polyseg is enough.
			if (!this.m_OptCutCommon.Checked)
			{
				// at least one clipping polyseg must be closed
				bool hasClosed = false;
				foreach (ISnapIn ip in ips)
				{
					IPolyseg psi = ip as IPolyseg;
					PolySeg.PolySeg ps = psi == null ? null : psi.ComputePolySeg();
					if (null != ps && ps.IsClosed)
					{
						hasClosed = true;
						break;
					}
				}
				if (!hasClosed)
				{
					this.m_MainWindowErrorProvider.SetError(this.m_ClippingPolysegs, AssemblyContext.GetResourceString("ErrCannotClipWithClosedPoly", true));
					return false;
				}
			}

			// notInClipping becomes true at the first clip-to member whose SerialNumber is absent
			// from the clipping list. If every clip-to member is also a clipping member, the input
			// is rejected. Example: clipping {5,7} with clip-to {7} is rejected, while clip-to
			// {7,9} passes because 9 isn't clipping.
			bool notInClipping = false;
			foreach (ISnapIn ipsel in this.m_ClipTo.SelectedMembers(this.CurrentCoreProject))
			{
				bool found = false;
				foreach (ISnapIn ip2 in ips)
				{
					if (ip2.SerialNumber == ipsel.SerialNumber)
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					notInClipping = true;
					break;
				}
			}

			if (!notInClipping)
			{
				this.m_MainWindowErrorProvider.SetError(this.m_ClipTo, AssemblyContext.GetResourceString("ErrClippedInto_MustInClipping", true));
				return false;
			}

			// Clip-to members come first, so the first clip-to member with a UCS is the reference
			// for all others. Members without IHaveUcs are ignored, so zero or one such member
			// always passes.
			List<IHaveUcs> ucsLines = this.m_ClipTo.SelectedMembers(this.CurrentCoreProject).OfType<IHaveUcs>().ToList();
			ucsLines.AddRange(this.m_ClippingPolysegs.SelectedMembers(this.CurrentCoreProject).OfType<IHaveUcs>());

			if (ucsLines.Skip(1).Any(a => UCSHelper.GetUcsTiltTo(a, ucsLines.First()) == TiltTowardMode.Incompatible))
			{
				this.m_MainWindowErrorProvider.SetError(this.m_ClipTo, AssemblyContext.GetResourceString("ErrAllLinesMustHaveSameOrientation", true));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Used for the clip-to selector, which doesn't require closure.
		/// </summary>
		bool ValidateAllPolysegs(uint hid)
		{
			return ValidateAllPolysegs(hid, false);
		}

		/// <summary>
		/// Looks up the handle in the current project's concordance. A polyseg passes only if its
		/// computed polyseg is non-null, has at least one node, and is closed when requireClosed is
		/// set. A UtilityLine passes as is. Anything else, including a null lookup result, fails
		/// the type tests and is rejected.
		/// </summary>
		bool ValidateAllPolysegs(uint hid, bool requireClosed)
		{
			ISnapIn s = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(hid);
			if (s is IPolyseg)
			{
				PolySeg.PolySeg ps = ((IPolyseg)s).ComputePolySeg();
				if (null == ps || 0 == ps.NumberOfNodes)
					return false;

				if (requireClosed)
				{
					if (!ps.IsClosed)
						return false;
				}

				return true;
			}
			else if (s is Brimeto.Vce.Utility.UtilityLine)
			{
				return true;
			}
			return false;
		}

		bool ValidateHorizontalPolysegAddition(uint hid)
		{
			// The closure requirement follows the make-common option's state at the moment of each
			// call.
			return ValidateAllPolysegs(hid, !m_OptCutCommon.Checked);
		}

		/// <summary>
		/// Returns false when v carries any edit lock. The first lock collection found is stored in
		/// locks, and later ones are added to it.
		/// </summary>
		bool ValidateEditLockingMulti(ISnapIn v, ref IEditLockReasonCollection locks)
		{
			IEditLockReasonCollection elc = EditLockingManager.GetAllLocks(CurrentCoreProject, v);
			if (!elc.IsEmpty)
			{
				if (null == locks)
					locks = elc;
				else
					locks.Add(elc);
				return false;
			}
			return true;
		}

		bool Process()
		{
			this.m_MainWindowErrorProvider.SetError(this.m_ClipTo, string.Empty);

			// Inside is the default, matching option value 0 in LoadOptions and SaveOptions.
			ClipLines.ClipMethod type = ClipLines.ClipMethod.Cut;
			if (this.m_OptCutOutside.Checked)
				type = ClipLines.ClipMethod.CutOutside;
			else if (this.m_OptCutCommon.Checked)
				type = ClipLines.ClipMethod.MakeCommon;

			List<ISnapIn> ips = this.m_ClippingPolysegs.SelectedMembers(this.CurrentCoreProject).OfType<ISnapIn>().ToList();
			List<ISnapIn> cp = this.m_ClipTo.SelectedMembers(this.CurrentCoreProject).Cast<ISnapIn>().ToList();

			GlobalSelection.Clear();

			// DesignElementToDialogButton_Clicked is passed as the callback through which
			// ClipLines.Clip writes text into m_OptComment.
			bool goodClip = ClipLines.Clip(this.CurrentCoreProject, ips, cp, type, DesignElementToDialogButton_Clicked);
			return goodClip;
		}

		void DoProcess()
		{
            Brimeto.Vce.Core.ITransactionControl tc = this.CurrentCoreProject.TransactionManager;
            // The begin mark carries the command caption as the transaction label and must be
            // paired with the end mark below.
            tc.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.Transact, this.Command.Caption);
            {

                using (TransactMethodCall trans = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)tc))
                {
                    Process();
                    // Commit is reached whatever Process returns, as long as Process doesn't
                    // throw.
                    trans.Commit();
                }
            }


            tc.AddEndMark(Brimeto.Vce.Core.CommandGranularity.Transact);

            // Highlights are hidden before the selectors are reset, so no overlay shows entities
            // the clip may have changed.
            HideHighlights();
            m_ClippingPolysegs.ResetSelection();
            m_ClipTo.ResetSelection();
        }

		void Ok_Click(object sender, EventArgs e)
		{
			// The wait cursor covers validation and processing. The before and after processing
			// events are raised only when validation passes.
			using (new PostWaitCursor())
			{
				if (!this.ValidateInput())
					return;

				UIEvents.RaiseBeforeDataProcessing(this, new UIEventArgs());
				this.DoProcess();
				UIEvents.RaiseAfterDataProcessing(this, new UIEventArgs());
			}
		}

		void Cancel_Click(object sender, EventArgs e)
		{
			CloseCommand();
		}

		#region Clip To Options

		void ClipTo_GroupCollapsing(object sender, CancelableGroupEventArgs e)
		{
			// InitializeComponent turns off ShowExpansionIndicator, so this cancels every collapse
			// and keeps both groups open.
			if (!e.Group.SettingsResolved.ShowExpansionIndicator)
				e.Cancel = true;
		}

		private void OtherSelectors_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs cancelableEventArgs)
		{
			m_MainWindowErrorProvider.SetError(m_ClippingPolysegs, string.Empty);
		}

		#endregion

		/// <summary>
		/// Only the focused selector processes global selection changes, so picks in the view go to
		/// that selector.
		/// </summary>
		void ClippingPolysegs_Enter(object sender, EventArgs e)
		{
			this.m_ClippingPolysegs.ProcessGlobalSelectionChanges = true;
			this.m_ClipTo.ProcessGlobalSelectionChanges = false;
			this._focusedControl = sender as Control;
			ShowHighlights();
		}

		void m_ClippingPolysegs_Leave(object sender, EventArgs e)
		{
			// With no focus, LoadHighlightBag falls back to highlighting the clipping members.
			this._focusedControl = null;
			this.ShowHighlights();
		}

		void ClipTo_Enter(object sender, EventArgs e)
		{
			this.m_ClippingPolysegs.ProcessGlobalSelectionChanges = false;
			this.m_ClipTo.ProcessGlobalSelectionChanges = true;
			this._focusedControl = sender as Control;
			this.ShowHighlights();
		}

		void m_ClipTo_Leave(object sender, EventArgs e)
		{
			this._focusedControl = null;
			this.ShowHighlights();
		}

		protected override void LoadHighlightBag(ref OverlayBag bag, ViewWindowBase viewWindowBase, uint viewContainerSerialnumber)
		{
			// Returns without touching bag for other view types.
			if (!this._canHighlightIn.Contains(viewWindowBase.GetType().GUID))
				return;

			List<ISnapIn> sel;

			// Highlights the selector that isn't focused. With clipping focused, clip-to members
			// are shown; otherwise, including when nothing is focused, clipping members are shown.
			if (object.ReferenceEquals(_focusedControl, this.m_ClippingPolysegs))
				sel = this.m_ClipTo.SelectedMembers(this.CurrentCoreProject).OfType<ISnapIn>().ToList();
			else
				sel = this.m_ClippingPolysegs.SelectedMembers(this.CurrentCoreProject).OfType<ISnapIn>().ToList();


            // Keeps only polysegs whose view site has viewContainerSerialnumber. The query is lazy
            // and runs again in AddEntitiesToBag.
            IEnumerable<ISnapIn> target = sel.Where(a => {
                if (a is IPolyseg) {
                    ISnapIn temp;
                    Brimeto.Vce.Interfaces.SnapIn.ISnapInHelpers.GetViewSite(a, out temp);
                    return viewContainerSerialnumber == temp?.SerialNumber;
                }
                return false;
            });
            if (target.Any() == false)
				return;

			// The bag is replaced only when there is at least one entity to draw.
			bag = base.GetOverlayBag(viewWindowBase);
			base.AddEntitiesToBag(target.Select(x => x as IPolyseg), bag);
		}

		private void OptCutInside_CheckedChanged(object sender, System.EventArgs e)
		{
			this.UpdateDescriptions();
		}

		void UpdateDescriptions()
		{
			// Both labels depend only on make-common; inside and outside share the same texts.
			string txt = AssemblyContext.GetResourceString(this.m_OptCutCommon.Checked ? "DescMakingCommon" : "DescClippingIfClipToClosed", true);
			// Assigning only on change avoids redundant Text updates when several radio events
			// fire.
			if (this.label1.Text != txt)
				this.label1.Text = txt;
			string txt2 = AssemblyContext.GetResourceString(this.m_OptCutCommon.Checked ? "DescClipToOpen" : "DescClipToClosed", true);
			if (this.label2.Text != txt2)
				this.label2.Text = txt2;
		}

		private void OptCutOutside_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateDescriptions();
		}

		private void OptCutCommon_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateDescriptions();
		}

		void DesignElementToDialogButton_Clicked(string displayString)
		{
			// Validate clears this text before the next run.
			m_OptComment.Text = displayString;
		}
	}
}
