/*
 * Shows the image stations whose coordinates conflict and applies one action chosen by the user to
 * all of them: disable every conflicting coordinate, enable or disable each one by its best
 * component quality, or change nothing. The public constructor groups the incoming (station,
 * coordinate) pairs by station serial number into rows. OnLoad binds those rows to a one-column
 * grid. OK runs the selected action inside a single complex undo transaction and then closes the
 * dialog. When more conflicts follow, the OK button is widened to the left and relabelled to move
 * on to the next batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using System.Globalization;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.UI.ScanningCommands {
  public class ResolveCoordinateConflictsDlg : Form {
    /// <summary>
    /// One grid row per image station, holding its display name, the serial number the rows are
    /// grouped by, and every conflicting coordinate for that station.
    /// </summary>
    private class CoordinateTuple {
      #region Member Variables
      private string name;
      private uint serialNumber;
      private List<CoordEntityBase> coordinates;
      #endregion Member Variables

      #region Constructors
      public CoordinateTuple(RDImageStation imageStation) {
        // Builds the text the grid shows through nameColumn's DataPropertyName "Name", from the
        // station's point and type IDs and a localized format string.
        this.Name = String.Format(CultureInfo.CurrentCulture, StrongTypedStringTable.ResolveConflictsDlg_Tuple_Name, imageStation.PointID, imageStation.TypeID);
        this.SerialNumber = imageStation.SerialNumber;
        this.Coordinates = new List<CoordEntityBase>();
      }
      #endregion Constructors

      #region Properties
      public string Name {
        get {
          return this.name;
        }
        set {
          this.name = value;
        }
      }

      public uint SerialNumber {
        get {
          return this.serialNumber;
        }
        private set {
          serialNumber = value;
        }
      }

      public List<CoordEntityBase> Coordinates {
        get {
          return this.coordinates;
        }
        private set {
          this.coordinates = value;
        }
      }
      #endregion Properties
    }

    #region Member Variables and Types
    private IContainer components;
    private Button okButton;
    private RadioButton highlightRadioButton;
    private RadioButton discardRadioButton;
    private RadioButton noActionRadioButton;
    private TextBox textBox1;
    private TextBox textBox2;
    private TextBox textBox3;
    private TextBox textBox4;
    private DataGridView conflictGrid;
    private DataGridViewTextBoxColumn nameColumn;
    Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
    BindingList<CoordinateTuple> tupleList = new BindingList<CoordinateTuple>();

    #endregion Member variables

    /// <summary>
    /// Chains to the private constructor first so the controls exist. For example, the pairs
    /// (A,c1), (B,c2), (A,c3) give two rows: A with [c1, c3] and B with [c2]. Row order follows the
    /// dictionary's enumeration, and an empty list gives an empty grid.
    /// </summary>
    public ResolveCoordinateConflictsDlg(List<Tuple<RDImageStation, CoordEntityBase>> conflictionList, bool moreConflictsToFollow = false) : this(moreConflictsToFollow) {

      Dictionary<uint, CoordinateTuple> coordinateTuples = new Dictionary<uint, CoordinateTuple>();
      foreach (Tuple<RDImageStation, CoordEntityBase> conflictPair in conflictionList) {
        CoordinateTuple coordinateTuple;
        if (!coordinateTuples.TryGetValue(conflictPair.Item1.SerialNumber, out coordinateTuple)) {
          // The assignment inside Add both stores the new row and hands it to the line below, so
          // the first coordinate of each station is not lost.
          coordinateTuples.Add(conflictPair.Item1.SerialNumber, coordinateTuple = new CoordinateTuple(conflictPair.Item1));
        }
        coordinateTuple.Coordinates.Add(conflictPair.Item2);
      }

      this.tupleList = new BindingList<CoordinateTuple>();
      foreach (KeyValuePair<uint, CoordinateTuple> pair in coordinateTuples) {
        this.tupleList.Add(pair.Value);
      }
    }

    private ResolveCoordinateConflictsDlg(bool moreConflictsToFollow) {
      this.InitializeComponent();
      if (moreConflictsToFollow) {
        // Grows the button leftwards while its right edge stays put: left 300 and width 80 become
        // left 220 and width 160, still ending at 380.
        int oldWidth = this.okButton.Width;
        this.okButton.Left -= oldWidth;
        this.okButton.Width += oldWidth;
        this.okButton.Text = StrongTypedStringTable.ResolveConflictsDlg_NextConflict;
      }
    }

    /// <summary>
    /// Takes the lowest quality value over the coordinate's components, where lower is better. Any
    /// component better than worst enables the coordinate. A coordinate with only worst-quality
    /// components, or with no components at all, is disabled.
    /// </summary>
    private void highlightWithCorrections() {
      CoordQuality bestCoordQuality;

      BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager.AddBeginMark(CommandGranularity.Complex, StrongTypedStringTable.ResolveConflictsDlg_Undo);
      foreach (CoordinateTuple coordinateTuple in this.tupleList) {
        foreach (CoordEntityBase coordEntityBase in coordinateTuple.Coordinates) {
          ICoordinate graphicsPointCoordinate = coordEntityBase.Coordinate;
          CoordComponentType[] componentTypes = graphicsPointCoordinate.CoordComponentTypes;
          bestCoordQuality = VCEConstant.CoordQualityWorst;
          for (int j = 0; j < componentTypes.Length; ++j) {
            CoordComponentType compType = componentTypes[j];
            Brimeto.Vce.Coordinates.IComponent coordComp = graphicsPointCoordinate.GetComponent(compType);
            if (coordComp.CoordQuality < bestCoordQuality) {
              bestCoordQuality = coordComp.CoordQuality;
            }
          }

          // Uses >= because the starting value is already the worst, so no better component leaves
          // it unchanged.
          if (bestCoordQuality >= VCEConstant.CoordQualityWorst) {
            coordEntityBase.Status = EnabledStatus.Disabled;
          } else {
            coordEntityBase.Status = EnabledStatus.Enabled;
          }
        }
      }
      BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager.AddEndMark(CommandGranularity.Complex);
    }

    /// <summary>
    /// Disables every coordinate in every row, bracketed as one undo step.
    /// </summary>
    private void discardAll() {
      BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager.AddBeginMark(CommandGranularity.Complex, StrongTypedStringTable.ResolveConflictsDlg_Undo);
      foreach (CoordinateTuple coordinateTuple in this.tupleList) {
        foreach (CoordEntityBase coordEntityBase in coordinateTuple.Coordinates) {
          coordEntityBase.Status = EnabledStatus.Disabled;
        }
      }
      BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager.AddEndMark(CommandGranularity.Complex);
    }

    private void okButton_Click(object sender, EventArgs e) {
      // With noActionRadioButton checked, neither branch runs and no transaction is opened.
      // Discard is checked by default in InitializeComponent.
      if (this.highlightRadioButton.Checked) {
        this.highlightWithCorrections();
      } else if (this.discardRadioButton.Checked) {
        this.discardAll();
      }
      this.Close();
    }

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      // Stops the grid from generating columns from the row type's public properties, so only the
      // designer's Name column appears.
      this.conflictGrid.AutoGenerateColumns = false;
      this.conflictGrid.DataSource = this.tupleList;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (this.components != null) {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the grid is read-only with hidden headers, and ControlBox is off, so the
    /// title bar has no close box.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResolveCoordinateConflictsDlg));
      this.components = new System.ComponentModel.Container();
      this.okButton = new System.Windows.Forms.Button();
      this.highlightRadioButton = new System.Windows.Forms.RadioButton();
      this.discardRadioButton = new System.Windows.Forms.RadioButton();
      this.noActionRadioButton = new System.Windows.Forms.RadioButton();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.textBox2 = new System.Windows.Forms.TextBox();
      this.textBox3 = new System.Windows.Forms.TextBox();
      this.textBox4 = new System.Windows.Forms.TextBox();
      this.conflictGrid = new System.Windows.Forms.DataGridView();
      this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.conflictGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.Name = "okButton";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // highlightRadioButton
      // 
      resources.ApplyResources(this.highlightRadioButton, "highlightRadioButton");
      this.highlightRadioButton.Name = "highlightRadioButton";
      this.highlightRadioButton.UseVisualStyleBackColor = true;
      // 
      // discardRadioButton
      // 
      resources.ApplyResources(this.discardRadioButton, "discardRadioButton");
      this.discardRadioButton.Checked = true;
      this.discardRadioButton.Name = "discardRadioButton";
      this.discardRadioButton.TabStop = true;
      this.discardRadioButton.UseVisualStyleBackColor = true;
      // 
      // noActionRadioButton
      // 
      resources.ApplyResources(this.noActionRadioButton, "noActionRadioButton");
      this.noActionRadioButton.Name = "noActionRadioButton";
      this.noActionRadioButton.TabStop = true;
      this.noActionRadioButton.UseVisualStyleBackColor = true;
      // 
      // textBox1
      // 
      resources.ApplyResources(this.textBox1, "textBox1");
      this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox1.Name = "textBox1";
      this.textBox1.ReadOnly = true;
      // 
      // textBox2
      // 
      resources.ApplyResources(this.textBox2, "textBox2");
      this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox2.Name = "textBox2";
      this.textBox2.ReadOnly = true;
      // 
      // textBox3
      // 
      resources.ApplyResources(this.textBox3, "textBox3");
      this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox3.Name = "textBox3";
      this.textBox3.ReadOnly = true;
      // 
      // textBox4
      // 
      resources.ApplyResources(this.textBox4, "textBox4");
      this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox4.Name = "textBox4";
      this.textBox4.ReadOnly = true;
      // 
      // conflictGrid
      // 
      this.conflictGrid.AllowUserToAddRows = false;
      this.conflictGrid.AllowUserToDeleteRows = false;
      this.conflictGrid.AllowUserToResizeColumns = false;
      this.conflictGrid.AllowUserToResizeRows = false;
      resources.ApplyResources(this.conflictGrid, "conflictGrid");
      this.conflictGrid.BackgroundColor = System.Drawing.SystemColors.Control;
      this.conflictGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.conflictGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
      this.conflictGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.conflictGrid.ColumnHeadersVisible = false;
      this.conflictGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn});
      this.conflictGrid.MultiSelect = false;
      this.conflictGrid.Name = "conflictGrid";
      this.conflictGrid.ReadOnly = true;
      this.conflictGrid.RowHeadersVisible = false;
      this.conflictGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.conflictGrid.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
      this.conflictGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
      this.conflictGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
      this.conflictGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      // 
      // nameColumn
      // 
      this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.nameColumn.DataPropertyName = "Name";
      resources.ApplyResources(this.nameColumn, "Name");
      this.nameColumn.Name = "Name";
      this.nameColumn.ReadOnly = true;
      this.nameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // ultraToolTipManager1
      // 
      this.ultraToolTipManager1.ContainingControl = this;
      // 
      // ResolveCoordinateConflictsDlg
      // 
      resources.ApplyResources(this, "$this");
      this.AcceptButton = this.okButton;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.conflictGrid);
      this.Controls.Add(this.textBox4);
      this.Controls.Add(this.textBox3);
      this.Controls.Add(this.textBox2);
      this.Controls.Add(this.textBox1);
      this.Controls.Add(this.noActionRadioButton);
      this.Controls.Add(this.discardRadioButton);
      this.Controls.Add(this.highlightRadioButton);
      this.Controls.Add(this.okButton);
      this.ControlBox = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "ResolveCoordinateConflictsDlg";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      ((System.ComponentModel.ISupportInitialize)(this.conflictGrid)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }

}
