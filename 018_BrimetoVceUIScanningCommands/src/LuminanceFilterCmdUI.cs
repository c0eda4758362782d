/*
 * A panel for a scanning command that filters point-cloud regions by intensity. The user names the
 * output region, selects input members and sets a start and end intensity with paired trackbars
 * and spinners (maximum 255). Every change to the range goes through the two intensity properties,
 * which keep start ≤ end, keep each pair of controls in step and push the range to HoopsViewCache
 * as a live preview. Ok checks the inputs and calls LuminanceFilterCmd.CreateFilteredRegion;
 * Cancel clears the preview and closes. While the panel has focus, mouse selection in the view
 * goes through GestureDispatcher handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands.DataExtraction;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands;

public class LuminanceFilterCmdUI : ScanningCommandUI
{
    /// <summary>
    /// Created in OnEnter and disposed and nulled in OnLeave, so it exists only while the panel has
    /// focus.
    /// </summary>
    private SelectWithMousePolicy _viewSelectSupport;
    private System.ComponentModel.IContainer components;
    private Controls.StatusProvider statusProvider;
    private UltraExplorerBar explorerBar;
    private UltraExplorerBarContainerControl regionContainer;
    private TableLayoutPanel ParametersTableLayoutPanel;
    private UltraLabel labelCaption;
    private MemberSelection memberSelection;
    private TableLayoutPanel groupBoxTableLayoutPanel;
    private TableLayoutPanel tableLayoutPanel5;
    private Infragistics.Win.UltraWinEditors.UltraTrackBar ultraTrackBar1;
    private Infragistics.Win.UltraWinEditors.UltraTrackBar ultraTrackBar2;
    private NumericUpDown numericUpDown1;
    private NumericUpDown numericUpDown2;
    private UltraLabel ultraLabel3;
    private UltraLabel ultraLabel4;
    private UltraLabel ultraLabel5;
    private TextBox tbCaption;
    private UltraGroupBox ultraGroupBox1;
    private TableLayoutPanel tableLayoutPanel4;

    /// <summary>
    /// Trackbar 1 holds the real value. Setting the trackbar raises its ValueChanged, which calls
    /// this setter again; the equality checks end that loop. Example: end is 100 and 150 is typed
    /// into spinner 1, so val = Math.Min(150, 100) = 100, and both controls show 100.
    /// </summary>
    private int intensityStart
    {
        get => ultraTrackBar1.Value;
        set
        {
            var val = Math.Min(value, ultraTrackBar2.Value); //ensure that the start value is smaller or equal than the end value
            if (val != ultraTrackBar1.Value)
            {
                ultraTrackBar1.Value = val;
            }

            if (val != (int)numericUpDown1.Value)
            {
                numericUpDown1.Value = val;
            }

            // Apply color mapping
            SetColorMappingFilter();
        }
    }

    /// <summary>
    /// Mirrors intensityStart but clamps from below. Example: start is 80 and trackbar 2 is dragged
    /// to 50, so val = Math.Max(50, 80) = 80.
    /// </summary>
    private int intensityEnd
    {
        get => ultraTrackBar2.Value;
        set
        {
            var val = Math.Max(value, ultraTrackBar1.Value); //ensure that the start value is smaller or equal than the end value
            if (val != ultraTrackBar2.Value)
            {
                ultraTrackBar2.Value = val;
            }

            if (val != (int)numericUpDown2.Value)
            {
                numericUpDown2.Value = val;
            }

            // Apply color mapping
            SetColorMappingFilter();
        }
    }


    /// <summary>
    /// Each property is assigned its own trackbar value to sync the spinners and apply the first
    /// preview. Start is set first and is clamped against trackbar 2, which the designer sets to
    /// 255.
    /// </summary>
    public LuminanceFilterCmdUI(LuminanceFilterCmd cmd)
        : base(cmd)
    {
        InitializeComponent();

        tbCaption.Text = StrongTypedStringTable.LuminanceFilterCmdUI_RegionName;
        intensityStart = ultraTrackBar1.Value;
        intensityEnd = ultraTrackBar2.Value;
        memberSelection.OptionsButtonVisibility = false;
    }

    protected override void OnEnter(EventArgs e)
    {
        base.OnEnter(e);
        _viewSelectSupport = new SelectWithMousePolicy(((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport);
        // OnLeave removes these three handlers in the reverse order.
        GestureDispatcher.PushActiveShowCursorHandler(new ShowCursorHandler(_viewSelectSupport.ShowCursorHandler));
        GestureDispatcher.PushActiveMouseDownHandler(new ViewMouseEventHandler(_viewSelectSupport.MouseDownInView));
        GestureDispatcher.PushActiveMouseUpHandler(new ViewMouseEventHandler(_viewSelectSupport.MouseUpInView));
        GestureDispatcher.RedisplayCursor();
    }

    protected override void OnLeave(EventArgs e)
    {
        // The finally block disposes the policy even if removing a handler throws. The new
        // delegates compare equal to the pushed ones because they wrap the same instance methods.
        try
        {
            base.OnLeave(e);
            GestureDispatcher.RemoveActiveMouseUpHandler(new ViewMouseEventHandler(_viewSelectSupport.MouseUpInView));
            GestureDispatcher.RemoveActiveMouseDownHandler(new ViewMouseEventHandler(_viewSelectSupport.MouseDownInView));
            GestureDispatcher.RemoveActiveShowCursorHandler(new ShowCursorHandler(_viewSelectSupport.ShowCursorHandler));
            GestureDispatcher.RedisplayCursor();
        }
        finally
        {
            _viewSelectSupport.Dispose();
            _viewSelectSupport = null;
        }
    }

    private void OnOk(object sender, EventArgs e)
    {
        string name;

        // Clears every earlier error so that only the first failing check below is shown.
        statusProvider.SetError(numericUpDown1, "");
        statusProvider.SetError(tbCaption, "");
        statusProvider.SetError(memberSelection, "");
        statusProvider.SetError(numericUpDown2, "");

        // Check Region name argument 
        name = tbCaption.Text;
        if (name == string.Empty)
        {
            statusProvider.SetError(tbCaption, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidName);
            tbCaption.Focus();
            return;
        }

        // Check input selection
        var inputMembers = memberSelection.SelectedMembers(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

        // This loop only tests whether at least one selected member is a PointCloudRegion.
        var valueChecked = false;
        foreach (var pointCloudRegions in inputMembers.OfType<Data.Scanning.PointCloudRegion>())
        {
            valueChecked = true;
            break;
        }

        if (!valueChecked)
        {
            statusProvider.SetError(memberSelection, StrongTypedStringTable.LuminanceFilterCmdUI_Error_InvalidSelection);
            memberSelection.Focus();
            return;
        }

        // The setters already keep start ≤ end, so this check guards against any other way the
        // values could be set.
        if (intensityStart > intensityEnd)
        {
            statusProvider.SetError(numericUpDown1, StrongTypedStringTable.LuminanceFilterCmdUI_Error_InvalidIntensityValues);
            numericUpDown1.Focus();
            return;
        }

        // Only IExposedPointCloudRegion members are passed on, and the region is created only
        // while the Ok button has focus. This handler neither clears the preview mapping nor
        // closes the panel.
        if (Command != null && inputMembers.Count > 0)
        {
            if (Ok.Focused)
            {
                ((LuminanceFilterCmd)Command).CreateFilteredRegion(inputMembers.OfType<Vce.Interfaces.PointCloud.IExposedPointCloudRegion>(), intensityStart, intensityEnd, name);
            }
        }
    }

    /// <summary>
    /// Clears the preview first so the view is not left filtered after the panel closes.
    /// </summary>
    private void OnCancel(object sender, EventArgs e)
    {
        ResetColorMappingFilter();
        CloseCommand();
    }

    private void memberSelection_ValueChanged(object sender, ValueChangedEventArgs e)
    {
    }

    private void UltraTrackBar1_Scroll(object sender, EventArgs e)
    {
        intensityStart = ultraTrackBar1.Value;
    }

    private void UltraTrackBar2_Scroll(object sender, EventArgs e)
    {
        intensityEnd = ultraTrackBar2.Value;
    }

    private void NumericUpDown1_ValueChanged(object sender, EventArgs e)
    {
        intensityStart = (int)numericUpDown1.Value;
    }

    private void NumericUpDown2_ValueChanged(object sender, EventArgs e)
    {
        intensityEnd = (int)numericUpDown2.Value;
    }

    /// <summary>
    /// Applies the spinner's value again once it loses focus after its text is edited.
    /// </summary>
    private void NumericUpDown2_Validated(object sender, EventArgs e)
    {
        intensityEnd = (int)numericUpDown2.Value;
    }

    private void NumericUpDown1_Validated(object sender, EventArgs e)
    {
        intensityStart = (int)numericUpDown1.Value;
    }

    /// <summary>
    /// Sends both ends of the current range to the view cache each time either end changes.
    /// </summary>
    private void SetColorMappingFilter()
    {
        HoopsViewCache.SetIntensityMapping(intensityStart, intensityEnd);
    }

    private void ResetColorMappingFilter()
    {
        HoopsViewCache.ResetIntensityMapping();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LuminanceFilterCmdUI));
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
        this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
        this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
        this.ultraTrackBar1 = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
        this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
        this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
        this.explorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
        this.regionContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
        this.ParametersTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.tbCaption = new System.Windows.Forms.TextBox();
        this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
        this.memberSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
        this.labelCaption = new Infragistics.Win.Misc.UltraLabel();
        this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
        this.groupBoxTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
        this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
        this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
        this.ultraTrackBar2 = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
        this.ButtonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
        this.tableLayoutPanel4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraTrackBar1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
        this.explorerBar.SuspendLayout();
        this.regionContainer.SuspendLayout();
        this.ParametersTableLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
        this.ultraGroupBox1.SuspendLayout();
        this.groupBoxTableLayoutPanel.SuspendLayout();
        this.tableLayoutPanel5.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraTrackBar2)).BeginInit();
        this.SuspendLayout();
        // 
        // numericUpDown2
        // 
        resources.ApplyResources(this.numericUpDown2, "numericUpDown2");
        this.numericUpDown2.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
        this.numericUpDown2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
        this.numericUpDown2.Name = "numericUpDown2";
        this.numericUpDown2.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
        this.numericUpDown2.ValueChanged += new System.EventHandler(this.NumericUpDown2_ValueChanged);
        this.numericUpDown2.Validated += new System.EventHandler(this.NumericUpDown2_Validated);
        // 
        // tableLayoutPanel4
        // 
        resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
        this.tableLayoutPanel4.Controls.Add(this.ultraTrackBar1, 0, 0);
        this.tableLayoutPanel4.Controls.Add(this.numericUpDown1, 1, 0);
        this.tableLayoutPanel4.Name = "tableLayoutPanel4";
        // 
        // ultraTrackBar1
        // 
        resources.ApplyResources(this.ultraTrackBar1, "ultraTrackBar1");
        this.ultraTrackBar1.MaxValue = 255;
        this.ultraTrackBar1.Name = "ultraTrackBar1";
        this.ultraTrackBar1.TickmarkSettingsMinor.Frequency = 16;
        this.ultraTrackBar1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        this.ultraTrackBar1.ValueChanged += new System.EventHandler(this.UltraTrackBar1_Scroll);
        // 
        // numericUpDown1
        // 
        resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
        this.numericUpDown1.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
        this.numericUpDown1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
        this.numericUpDown1.Name = "numericUpDown1";
        this.numericUpDown1.ValueChanged += new System.EventHandler(this.NumericUpDown1_ValueChanged);
        this.numericUpDown1.Validated += new System.EventHandler(this.NumericUpDown1_Validated);
        // 
        // statusProvider
        // 
        this.statusProvider.ContainerControl = this;
        // 
        // explorerBar
        // 
        this.explorerBar.AnimationEnabled = false;
        this.explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
        this.explorerBar.Controls.Add(this.regionContainer);
        resources.ApplyResources(this.explorerBar, "explorerBar");
        ultraExplorerBarGroup1.Container = this.regionContainer;
        ultraExplorerBarGroup1.Settings.ContainerHeight = 95;
        resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
        ultraExplorerBarGroup1.ForceApplyResources = "";
        this.explorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
        this.explorerBar.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
        this.explorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2007;
        this.explorerBar.GroupSpacing = 4;
        this.explorerBar.Margins.Bottom = 4;
        this.explorerBar.Margins.Left = 4;
        this.explorerBar.Margins.Right = 4;
        this.explorerBar.Margins.Top = 4;
        this.explorerBar.Name = "explorerBar";
        this.explorerBar.ShowDefaultContextMenu = false;
        this.explorerBar.TabStop = false;
        // 
        // ButtonPanel
        // 
        resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
        // 
        // Cancel
        // 
        resources.ApplyResources(this.Cancel, "Cancel");
        this.Cancel.Click += new System.EventHandler(this.OnCancel);
        // 
        // Ok
        // 
        resources.ApplyResources(this.Ok, "Ok");
        this.Ok.Click += new System.EventHandler(this.OnOk);
        // 
        // regionContainer
        // 
        this.regionContainer.Controls.Add(this.ParametersTableLayoutPanel);
        resources.ApplyResources(this.regionContainer, "regionContainer");
        this.regionContainer.Name = "regionContainer";
        // 
        // ParametersTableLayoutPanel
        // 
        this.ParametersTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
        this.ParametersTableLayoutPanel.Controls.Add(this.tbCaption, 0, 1);
        this.ParametersTableLayoutPanel.Controls.Add(this.ultraLabel3, 0, 0);
        this.ParametersTableLayoutPanel.Controls.Add(this.memberSelection, 0, 3);
        this.ParametersTableLayoutPanel.Controls.Add(this.labelCaption, 0, 2);
        this.ParametersTableLayoutPanel.Controls.Add(this.ultraGroupBox1, 0, 4);
        resources.ApplyResources(this.ParametersTableLayoutPanel, "ParametersTableLayoutPanel");
        this.ParametersTableLayoutPanel.Name = "ParametersTableLayoutPanel";
        // 
        // tbCaption
        // 
        resources.ApplyResources(this.tbCaption, "tbCaption");
        this.tbCaption.Name = "tbCaption";
        // 
        // ultraLabel3
        // 
        resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
        this.ultraLabel3.Name = "ultraLabel3";
        // 
        // memberSelection
        // 
        resources.ApplyResources(this.memberSelection, "memberSelection");
        this.memberSelection.BackColor = System.Drawing.Color.Transparent;
        this.memberSelection.Name = "memberSelection";
        this.memberSelection.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.memberSelection_ValueChanged);
        // 
        // labelCaption
        // 
        resources.ApplyResources(this.labelCaption, "labelCaption");
        this.labelCaption.Name = "labelCaption";
        // 
        // ultraGroupBox1
        // 
        resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
        this.ultraGroupBox1.Controls.Add(this.groupBoxTableLayoutPanel);
        this.ultraGroupBox1.Name = "ultraGroupBox1";
        // 
        // groupBoxTableLayoutPanel
        // 
        resources.ApplyResources(this.groupBoxTableLayoutPanel, "groupBoxTableLayoutPanel");
        this.groupBoxTableLayoutPanel.Controls.Add(this.ultraLabel4, 0, 2);
        this.groupBoxTableLayoutPanel.Controls.Add(this.ultraLabel5, 0, 0);
        this.groupBoxTableLayoutPanel.Controls.Add(this.tableLayoutPanel5, 0, 3);
        this.groupBoxTableLayoutPanel.Controls.Add(this.tableLayoutPanel4, 0, 1);
        this.groupBoxTableLayoutPanel.Name = "groupBoxTableLayoutPanel";
        // 
        // ultraLabel4
        // 
        resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
        this.ultraLabel4.Name = "ultraLabel4";
        // 
        // ultraLabel5
        // 
        resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
        this.ultraLabel5.Name = "ultraLabel5";
        // 
        // tableLayoutPanel5
        // 
        resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
        this.tableLayoutPanel5.Controls.Add(this.ultraTrackBar2, 0, 0);
        this.tableLayoutPanel5.Controls.Add(this.numericUpDown2, 1, 0);
        this.tableLayoutPanel5.Name = "tableLayoutPanel5";
        // 
        // ultraTrackBar2
        // 
        resources.ApplyResources(this.ultraTrackBar2, "ultraTrackBar2");
        this.ultraTrackBar2.MaxValue = 255;
        this.ultraTrackBar2.Name = "ultraTrackBar2";
        this.ultraTrackBar2.TickmarkSettingsMinor.Frequency = 16;
        this.ultraTrackBar2.TickmarkSettingsMinor.Visible = Infragistics.Win.DefaultableBoolean.True;
        this.ultraTrackBar2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        this.ultraTrackBar2.Value = 255;
        this.ultraTrackBar2.ValueObject = 255;
        this.ultraTrackBar2.ValueChanged += new System.EventHandler(this.UltraTrackBar2_Scroll);
        // 
        // LuminanceFilterCmdUI
        // 
        this.AcceptButton = this.Ok;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.explorerBar);
        this.Name = "LuminanceFilterCmdUI";
        this.Controls.SetChildIndex(this.explorerBar, 0);
        this.Controls.SetChildIndex(this.ButtonPanel, 0);
        this.ButtonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
        this.tableLayoutPanel4.ResumeLayout(false);
        this.tableLayoutPanel4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraTrackBar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
        this.explorerBar.ResumeLayout(false);
        this.regionContainer.ResumeLayout(false);
        this.ParametersTableLayoutPanel.ResumeLayout(false);
        this.ParametersTableLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
        this.ultraGroupBox1.ResumeLayout(false);
        this.groupBoxTableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel5.ResumeLayout(false);
        this.tableLayoutPanel5.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraTrackBar2)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
}
