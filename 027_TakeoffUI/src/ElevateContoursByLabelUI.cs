/*
 * Provides a command panel that raises contours using labels found among the entities the user
 * selects. On OK, ValidateSelection resets the shared ContourLabel joiner and adds only selected
 * entities with no edit locks. It stops unless at least one text and one line remain.
 * ElevateInTransaction then runs ElevateContours, which calls the joiner's Update inside one
 * transaction and writes counts of modified, unmodified and joined lines to the message label.
 * Validation must run first each time, because the joiner keeps the last validated set.
 */
namespace Takeoff.UI
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using Infragistics.Win;
  using Infragistics.Win.UltraWinExplorerBar;
  using Infragistics.Win.UltraWinToolbars;
  using Brimeto.Sdk.Interfaces.UI;
  using Brimeto.Sdk.UI;
  using Brimeto.Vce.Core;
  using Brimeto.Vce.Core.Components;
  using Brimeto.Vce.EditLocking;
  using Brimeto.Vce.ForeignCad;
  using Brimeto.Vce.Geometry.PolySeg;
  using Brimeto.Vce.GraphicsEngine.Extensions;
  using Brimeto.Vce.Interfaces.Client;
  using Brimeto.Vce.Interfaces.Core;
  using Brimeto.Vce.Interfaces.EditLocking;
  using Brimeto.Vce.Interfaces.SnapIn;
  using Brimeto.Vce.UI.BaseCommands;
  using Brimeto.Vce.UI.Client;
  using Brimeto.Vce.UI.Controls;
  using Brimeto.Vce.UI.Interfaces;
  using Brimeto.Vce.UI.UIManager;
  using Takeoff.Reports;
  using Support = Brimeto.Vce.Support;

  public class ElevateContoursByLabelUI : CommandUI
  {
    /// <summary>
    /// Shows error markers beside this panel and the member selection control; ValidateSelection
    /// clears both before each check.
    /// </summary>
    private StatusProvider status = (StatusProvider) null;
    private IContainer components = (IContainer) null;
    private UltraExplorerBar explorerBar = (UltraExplorerBar) null;
    private UltraExplorerBarContainerControl container = (UltraExplorerBarContainerControl) null;
    private Label selectLabel = (Label) null;
    private MemberSelection memberSelection = (MemberSelection) null;
    private Label messages = (Label) null;
    private CheckBox joinCheckbox = (CheckBox) null;
    private IndependentZHelpProvider helpProvider = (IndependentZHelpProvider) null;
    /// <summary>
    /// Created once and reused for every OK press; ValidateSelection calls Reset before refilling
    /// it, so entities from an earlier run are not carried over.
    /// </summary>
    private ContourLabel joiner = (ContourLabel) null;
    /// <summary>
    /// Extra toolbar button whose key is this command's key plus a suffix; ToolClick reacts only to
    /// this key.
    /// </summary>
    private ButtonTool levelButton = (ButtonTool) null;

    public ElevateContoursByLabelUI(ICommand cmd)
      : base(cmd)
    {
      InitializeComponent();
      SelectionContextMenuHandler menuHandler = new SelectionContextMenuHandler();
      // Keeps the commands listed in this string out of the selection button's context menu.
      menuHandler.ExcludedCommands = Support.Decrypt("Emb?", 10339);
      this.memberSelection.ButtonContextMenu = (IProvideSelectionMenuItems) menuHandler;
      this.levelButton = new ButtonTool(this.Command.Key + Support.Decrypt("Emb?", (-116)));
      // Looks up a command in the processor's list and copies its caption and small image onto the
      // button.
      ICommand levelCommand = (ICommand) BrimetoOffice.TheOffice.CommandProcessor.CommandList[Support.Decrypt("Emb?", 3267)];
      this.levelButton.SharedProps.Caption = levelCommand.CleanCaption();
      this.levelButton.SharedProps.AppearancesSmall.Appearance.Image = levelCommand.ImageSmall.ToBitmap(false);
      this.Command.InternalTools = new ToolBase[] { this.levelButton };
      this.joiner = new ContourLabel(this.CurrentProject);
      // Skipped in design mode so the designer never reaches into the running office's project;
      // otherwise picking is locked to the model container's coordinate system.
      if (!this.DesignMode)
        this.memberSelection.LockedCoordinateSystem = ((ISpacialContainer) BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.Model)).CoordinateSystemDefinition;
      // Filters what can be picked: IsEntityValid accepts text entities and polysegs that have
      // nodes, and rejects everything else.
      this.memberSelection.IsEntityValidCallback = new EntityValidationDelegate(this.IsEntityValid);
    }

    private bool IsEntityValid(uint id)
    {
      switch (BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(id))
      {
        case IPolyseg polyseg:
          PolySeg polySeg = ((IHorizontalPolyseg) polyseg).ComputePolySeg();
          // A polyseg that computes to null or to zero nodes has nothing to elevate, so it is
          // rejected.
          return polySeg != null && polySeg.NumberOfNodes != 0;
        case TextEntity _:
          return true;
        default:
          return false;
      }
    }

    protected override void OnLoad(System.EventArgs e)
    {
      base.OnLoad(e);
      // Each load resets joining to on and clears any result text from an earlier run.
      this.joinCheckbox.Checked = true;
      this.messages.Text = "";
      if (!this.DesignMode)
        this.helpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
      this.helpProvider.SetHelpNavigator((System.Windows.Forms.Control) this, HelpNavigator.KeywordIndex);
      this.helpProvider.SetHelpKeyword((System.Windows.Forms.Control) this, Support.Decrypt("Emb?", (-122)));
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Read on every access rather than cached, so a change of current project is picked up.
    /// </summary>
    private Project CurrentProject
    {
      get
      {
        return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
      }
    }

    internal void ToolClick(ToolClickEventArgs e)
    {
      if (e.Tool.Key != this.levelButton.Key)
        return;
      BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(Support.Decrypt("Emb?", (-82)));
    }

    /// <summary>
    /// Builds the panel: a single explorer bar group with no header, 65 high and in container
    /// style, holds the checkbox, message label, selection control and prompt label, and OK and
    /// Cancel are wired to OkCallback and CancelCallback.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (ElevateContoursByLabelUI));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      UltraExplorerBarGroup ultraExplorerBarGroup = new UltraExplorerBarGroup();
      this.container = new UltraExplorerBarContainerControl();
      this.messages = new Label();
      this.memberSelection = new MemberSelection();
      this.selectLabel = new Label();
      this.status = new StatusProvider(this.components);
      this.explorerBar = new UltraExplorerBar();
      this.helpProvider = new IndependentZHelpProvider();
      this.joinCheckbox = new CheckBox();
      this.ButtonPanel.SuspendLayout();
      this.container.SuspendLayout();
      ((ISupportInitialize) this.explorerBar).BeginInit();
      this.explorerBar.SuspendLayout();
      this.SuspendLayout();
      componentResourceManager.ApplyResources((object) this.ButtonPanel, Support.Decrypt("Emb?", 10013));
      componentResourceManager.ApplyResources((object) this.Cancel, Support.Decrypt("Emb?", 10058));
      this.Cancel.Click += new EventHandler(this.CancelCallback);
      componentResourceManager.ApplyResources((object) this.Ok, Support.Decrypt("Emb?", 10252));
      this.Ok.Click += new EventHandler(this.OkCallback);
      this.container.Controls.Add((System.Windows.Forms.Control) this.joinCheckbox);
      this.container.Controls.Add((System.Windows.Forms.Control) this.messages);
      this.container.Controls.Add((System.Windows.Forms.Control) this.memberSelection);
      this.container.Controls.Add((System.Windows.Forms.Control) this.selectLabel);
      componentResourceManager.ApplyResources((object) this.container, Support.Decrypt("Emb?", 10328));
      this.container.Name = Support.Decrypt("Emb?", 10328);
      componentResourceManager.ApplyResources((object) this.messages, Support.Decrypt("Emb?", 10692));
      this.messages.BackColor = Color.Transparent;
      this.messages.ForeColor = SystemColors.ControlText;
      this.messages.Name = Support.Decrypt("Emb?", 10692);
      componentResourceManager.ApplyResources((object) this.memberSelection, Support.Decrypt("Emb?", 10606));
      this.memberSelection.AssumeCtrlAtStart = false;
      this.memberSelection.BackColor = Color.Transparent;
      this.memberSelection.Name = Support.Decrypt("Emb?", 10606);
      componentResourceManager.ApplyResources((object) this.selectLabel, Support.Decrypt("Emb?", 10652));
      this.selectLabel.BackColor = Color.Transparent;
      this.selectLabel.Name = Support.Decrypt("Emb?", 10652);
      this.explorerBar.AcceptsFocus = DefaultableBoolean.False;
      this.explorerBar.AnimationEnabled = false;
      appearance1.Cursor = Cursors.Default;
      componentResourceManager.ApplyResources((object) appearance1.FontData, Support.Decrypt("Emb?", 62644));
      componentResourceManager.ApplyResources((object) appearance1, Support.Decrypt("Emb?", 61573));
      appearance1.ForceApplyResources = Support.Decrypt("Emb?", 63104);
      this.explorerBar.Appearance = appearance1;
      this.explorerBar.BorderStyle = UIElementBorderStyle.None;
      this.explorerBar.Controls.Add((System.Windows.Forms.Control) this.container);
      componentResourceManager.ApplyResources((object) this.explorerBar, Support.Decrypt("Emb?", 10262));
      ultraExplorerBarGroup.Container = this.container;
      ultraExplorerBarGroup.Settings.ContainerHeight = 65;
      ultraExplorerBarGroup.Settings.Style = GroupStyle.ControlContainer;
      componentResourceManager.ApplyResources((object) ultraExplorerBarGroup, Support.Decrypt("Emb?", 10280));
      ultraExplorerBarGroup.ForceApplyResources = "";
      this.explorerBar.Groups.AddRange(new UltraExplorerBarGroup[1]
      {
        ultraExplorerBarGroup
      });
      this.explorerBar.GroupSettings.HeaderVisible = DefaultableBoolean.False;
      this.explorerBar.GroupSettings.ShowExpansionIndicator = DefaultableBoolean.False;
      this.explorerBar.Margins.Bottom = 6;
      this.explorerBar.Margins.Left = 6;
      this.explorerBar.Margins.Right = 6;
      this.explorerBar.Margins.Top = 6;
      this.explorerBar.Name = Support.Decrypt("Emb?", 10262);
      this.explorerBar.ShowDefaultContextMenu = false;
      this.explorerBar.UseLargeGroupHeaderImages = DefaultableBoolean.False;
      this.explorerBar.GroupCollapsing += new GroupCollapsingEventHandler(this.ultraExplorerBar1_GroupCollapsing);
      componentResourceManager.ApplyResources((object) this.helpProvider, Support.Decrypt("Emb?", 10506));
      this.helpProvider.Tag = (object) "";
      componentResourceManager.ApplyResources((object) this.joinCheckbox, Support.Decrypt("Emb?", 4619));
      this.joinCheckbox.BackColor = Color.Transparent;
      this.joinCheckbox.Name = Support.Decrypt("Emb?", 4619);
      this.joinCheckbox.UseVisualStyleBackColor = false;
      this.AcceptButton = (IButtonControl) this.Ok;
      componentResourceManager.ApplyResources((object) this, Support.Decrypt("Emb?", 10199));
      this.CancelButton = (IButtonControl) this.Cancel;
      this.Controls.Add((System.Windows.Forms.Control) this.explorerBar);
      this.Name = Support.Decrypt("Emb?", 10301);
      this.Controls.SetChildIndex((System.Windows.Forms.Control) this.ButtonPanel, 0);
      this.Controls.SetChildIndex((System.Windows.Forms.Control) this.explorerBar, 0);
      this.ButtonPanel.ResumeLayout(false);
      ((ISupportInitialize) this.explorerBar).EndInit();
      this.explorerBar.ResumeLayout(false);
      this.container.ResumeLayout(false);
      this.container.PerformLayout();
      this.ResumeLayout(false);
    }

    private bool ValidateSelection()
    {
      this.status.SetError((System.Windows.Forms.Control) this, string.Empty);
      this.status.SetError((System.Windows.Forms.Control) this.memberSelection, string.Empty);
      ICollectionOfEntities selection = this.memberSelection.SelectedMembers((IProject) this.CurrentProject);
      // An empty selection fails at once with an error on the selection control and clears the
      // message label.
      if (((ICollection) selection).Count <= 0)
      {
        this.status.SetError((System.Windows.Forms.Control) this.memberSelection, AssemblyContext.GetResourceString(Support.Decrypt("Emb?", (-33)), true));
        this.messages.Text = "";
        this.messages.Refresh();
        return false;
      }
      this.joiner.Reset();
      IEditLockReasonCollection lockReasonCollection = (IEditLockReasonCollection) null;
      // Unlocked entities go to the joiner. Lock reasons from locked ones are merged into the
      // first reason collection found, which is itself changed by Add.
      foreach (ISnapIn current in (IEnumerable) selection)
      {
        IEditLockReasonCollection allLocks = EditLockingManager.GetAllLocks((IProject) this.CurrentProject, current);
        if (allLocks.IsEmpty)
        {
          this.joiner.Add(current);
        }
        else
        {
          if (lockReasonCollection == null)
            lockReasonCollection = allLocks;
          else
            lockReasonCollection.Add(allLocks);
        }
      }
      // Fails when no unlocked text is left. For example, with three lines and one locked text,
      // TextCount is 0, so it fails and the error also lists that text's lock reason.
      if (this.joiner.TextCount <= 0)
      {
        string messageLocked = AssemblyContext.GetResourceString(Support.Decrypt("Emb?", (-93)), true);
        if (lockReasonCollection != null && !lockReasonCollection.IsEmpty)
          messageLocked = messageLocked + System.Environment.NewLine + EditLockingHelper.GetMessage(lockReasonCollection);
        this.status.SetError((System.Windows.Forms.Control) this.memberSelection, messageLocked);
        this.messages.Text = "";
        this.messages.Refresh();
        return false;
      }
      // Same check for lines: labels alone cannot be used without at least one unlocked line.
      if (this.joiner.LineCount <= 0)
      {
        string messageLocked = AssemblyContext.GetResourceString(Support.Decrypt("Emb?", (-6)), true);
        if (lockReasonCollection != null && !lockReasonCollection.IsEmpty)
          messageLocked = messageLocked + System.Environment.NewLine + EditLockingHelper.GetMessage(lockReasonCollection);
        this.status.SetError((System.Windows.Forms.Control) this.memberSelection, messageLocked);
        this.messages.Text = "";
        this.messages.Refresh();
        return false;
      }
      // Some items were locked but enough usable ones remain, so the lock reasons are shown as a
      // warning and validation still succeeds.
      if (lockReasonCollection != null && !lockReasonCollection.IsEmpty)
        this.status.SetError((System.Windows.Forms.Control) this.memberSelection, EditLockingHelper.GetMessage(lockReasonCollection));
      return true;
    }

    private void ElevateContours()
    {
      string message;
      ViewContainerBase memberContainer = (ViewContainerBase) this.CurrentProject.GetMemberContainer(MandatoryContainers.Model);
      // Pauses the model's graphics cache while Update changes many entities, then resumes it
      // right after.
      memberContainer.PauseGraphicsCache(true);
      // The join setting is read from the checkbox at the moment OK is pressed.
      this.joiner.JoinFlag = this.joinCheckbox.Checked;
      this.joiner.Update();
      memberContainer.PauseGraphicsCache(false);
      message = string.Format(AssemblyContext.GetResourceString(Support.Decrypt("Emb?", 3816), true), (object) this.joiner.Modified);
      // Reports lines the update left alone. For example, with LineCount 10 and Modified 7, a
      // second part says 3 were not changed; the joined count is added only when it is above zero.
      if (this.joiner.LineCount > this.joiner.Modified)
        message = message + Support.Decrypt("Emb?", 10693) + string.Format(AssemblyContext.GetResourceString(Support.Decrypt("Emb?", 10784), true), (object) (this.joiner.LineCount - this.joiner.Modified));
      if (this.joiner.Joined > 0)
        message = message + Support.Decrypt("Emb?", 10693) + string.Format(AssemblyContext.GetResourceString(Support.Decrypt("Emb?", 10781), true), (object) this.joiner.Joined);
      this.messages.Text = message;
      this.messages.Refresh();
    }

    private bool ElevateInTransaction()
    {
      ITransactionControl transactionManager = this.CurrentProject.TransactionManager;
      // Begin and end marks wrap the work as a single-granularity step under the command's
      // caption. The using block commits it only after ElevateContours returns.
      transactionManager.AddBeginMark(CommandGranularity.Single, this.Command.Caption);
      using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector) transactionManager))
      {
        this.ElevateContours();
        transactMethodCall.Commit();
      }
      transactionManager.AddEndMark(CommandGranularity.Single);
      return true;
    }

    private void OkCallback(object sender, System.EventArgs e)
    {
      // The wait cursor covers validation and the update, and the finally block disposes it even
      // on an early return.
      PostWaitCursor postWaitCursor = new PostWaitCursor();
      try
      {
        if (!this.ValidateSelection())
          return;
        string resourceString = AssemblyContext.GetResourceString(Support.Decrypt("Emb?", (-56)), true);
        // Refresh paints the progress text at once, because the update that follows runs on the
        // same UI thread.
        this.messages.Text = resourceString;
        this.messages.Refresh();
        this.ElevateInTransaction();
      }
      finally
      {
        if (postWaitCursor != null)
          postWaitCursor.Dispose();
      }
    }

    private void CancelCallback(object sender, System.EventArgs e)
    {
      this.CloseCommand();
    }

    private void ultraExplorerBar1_GroupCollapsing(object sender, CancelableGroupEventArgs e)
    {
      // The group header and expansion indicator are hidden, so this cancels every collapse and
      // the panel's only group stays open.
      if (!e.Group.SettingsResolved.ShowExpansionIndicator)
        e.Cancel = true;
    }
  }
}
