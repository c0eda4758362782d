namespace GARTEBEX.UI.Commands.SubDialogs
{
  partial class VerificationToleranceSettingDialog
  {
    /// <summary> 
    /// 필수 디자이너 변수입니다.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// 사용 중인 모든 리소스를 정리합니다.
    /// </summary>
    /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form 디자이너에서 생성한 코드

    /// <summary>
    /// 디자이너 지원에 필요한 메서드입니다. 
    /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerificationToleranceSettingDialog));
      this.dataGrid = new System.Windows.Forms.DataGridView();
      this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.allowableDistanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.deleteColumn = new System.Windows.Forms.DataGridViewImageColumn();
      this.nameLabel = new System.Windows.Forms.Label();
      this.tolerenceLabel = new System.Windows.Forms.Label();
      this.nameControl = new System.Windows.Forms.TextBox();
      this.maxToleranceControl = new Brimeto.Vce.UI.Controls.NumericEdit();
      this.addTolerenceBtn = new System.Windows.Forms.Button();
      this.cancleBt = new System.Windows.Forms.Button();
      this.okBtn = new System.Windows.Forms.Button();
      this.errorProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // dataGrid
      // 
      this.dataGrid.AllowUserToAddRows = false;
      resources.ApplyResources(this.dataGrid, "dataGrid");
      this.dataGrid.AllowUserToDeleteRows = false;
      this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.allowableDistanceColumn,
            this.deleteColumn});
      this.dataGrid.Name = "dataGrid";
      this.dataGrid.RowHeadersVisible = false;
      this.dataGrid.RowTemplate.Height = 23;
      this.dataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellClick);
      this.dataGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGrid_CellValidating);
      // 
      // nameColumn
      // 
      this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.nameColumn.DataPropertyName = "Caption";
      this.nameColumn.FillWeight = 80F;
      resources.ApplyResources(this.nameColumn, "nameColumn");
      this.nameColumn.Name = "nameColumn";
      // 
      // allowableDistanceColumn
      // 
      this.allowableDistanceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.allowableDistanceColumn.DataPropertyName = "Tolerance";
      this.allowableDistanceColumn.FillWeight = 80F;
      resources.ApplyResources(this.allowableDistanceColumn, "allowableDistanceColumn");
      this.allowableDistanceColumn.Name = "allowableDistanceColumn";
      // 
      // deleteColumn
      // 
      this.deleteColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      resources.ApplyResources(this.deleteColumn, "deleteColumn");
      this.deleteColumn.Image = global::GARTEBEX.UI.Commands.Properties.Resources.Delete;
      this.deleteColumn.Name = "deleteColumn";
      // 
      // nameLabel
      // 
      resources.ApplyResources(this.nameLabel, "nameLabel");
      this.nameLabel.Name = "nameLabel";
      // 
      // tolerenceLabel
      // 
      resources.ApplyResources(this.tolerenceLabel, "tolerenceLabel");
      this.tolerenceLabel.Name = "tolerenceLabel";
      // 
      // nameControl
      // 
      resources.ApplyResources(this.nameControl, "nameControl");
      this.nameControl.Name = "nameControl";
      this.nameControl.TextChanged += new System.EventHandler(this.NameControlTextChanged);
      // 
      // maxToleranceControl
      // 
      this.maxToleranceControl.AllowEmptyString = true;
      this.maxToleranceControl.AlternateText = "";
      this.maxToleranceControl.AlternateValue = -1D;
      resources.ApplyResources(this.maxToleranceControl, "maxToleranceControl");
      this.maxToleranceControl.InputMethod = Brimeto.Sdk.UI.InputMethod.Keyboard;
      this.maxToleranceControl.MaxValue = -1D;
      this.maxToleranceControl.MinValue = -1D;
      this.maxToleranceControl.Name = "maxToleranceControl";
      this.maxToleranceControl.NumberOfDecimals = 2;
      this.maxToleranceControl.ShowAlternateText = false;
      this.maxToleranceControl.ShowTrailingZeros = false;
      this.maxToleranceControl.StatusProvider = null;
      this.maxToleranceControl.StatusWarningMessage = "";
      this.maxToleranceControl.UseEqualToComparision = true;
      this.maxToleranceControl.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.MaxToleranceControlValueChanged);
      // 
      // addTolerenceBtn
      // 
      resources.ApplyResources(this.addTolerenceBtn, "addTolerenceBtn");
      this.addTolerenceBtn.Name = "addTolerenceBtn";
      this.addTolerenceBtn.UseVisualStyleBackColor = true;
      this.addTolerenceBtn.Click += new System.EventHandler(this.BsClick);
      // 
      // cancleBt
      // 
      resources.ApplyResources(this.cancleBt, "cancleBt");
      this.cancleBt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancleBt.Name = "cancleBt";
      this.cancleBt.UseVisualStyleBackColor = true;
      this.cancleBt.Click += new System.EventHandler(this.BtnCancelClick);
      // 
      // okBtn
      // 
      resources.ApplyResources(this.okBtn, "okBtn");
      this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okBtn.Name = "okBtn";
      this.okBtn.UseVisualStyleBackColor = true;
      this.okBtn.Click += new System.EventHandler(this.BtnOkClick);
      // 
      // VerificationToleranceSettingDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AcceptButton = this.okBtn;
      this.CancelButton = this.cancleBt;
      this.Controls.Add(this.okBtn);
      this.Controls.Add(this.cancleBt);
      this.Controls.Add(this.addTolerenceBtn);
      this.Controls.Add(this.maxToleranceControl);
      this.Controls.Add(this.nameControl);
      this.Controls.Add(this.tolerenceLabel);
      this.Controls.Add(this.nameLabel);
      this.Controls.Add(this.dataGrid);
      this.Name = "VerificationToleranceSettingDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    /// <summary>
    /// 오차 기록을 표시하는 데이터 그리드입니다.
    /// </summary>
    private System.Windows.Forms.DataGridView dataGrid;

    /// <summary>
    /// 오차 기록 이름이 표시되는 데이터 테이블 열입니다.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;

    /// <summary>
    /// 오차 기록 허용오차가 표시되는 데이터 테이블 열입니다.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn allowableDistanceColumn;

    /// <summary>
    /// 오차기록을 삭제하는 버튼 열입니다.
    /// </summary>
    private System.Windows.Forms.DataGridViewImageColumn deleteColumn;

    /// <summary>
    /// 오차명을 설명하는 라벨입니다.
    /// </summary>
    private System.Windows.Forms.Label nameLabel;

    /// <summary>
    /// 허용오차값을 설명하는 라벨입니다.
    /// </summary>
    private System.Windows.Forms.Label tolerenceLabel;

    /// <summary>
    /// 오차명을 입력하는 창입니다.
    /// </summary>
    private System.Windows.Forms.TextBox nameControl;

    /// <summary>
    /// 허용오차값을 입력하는 창입니다.
    /// </summary>
    private Brimeto.Vce.UI.Controls.NumericEdit maxToleranceControl;

    /// <summary>
    /// 오차기록을 추가하는 버튼입니다.
    /// </summary>
    private System.Windows.Forms.Button addTolerenceBtn;

    /// <summary>
    /// 다이얼로그를 닫는 버튼입니다.
    /// </summary>
    private System.Windows.Forms.Button cancleBt;

    /// <summary>
    /// 선택된 오차확인 기록을 확정하는 버튼입니다.
    /// </summary>
    private System.Windows.Forms.Button okBtn;

    /// <summary>
    /// 상태 공급자입니다.
    /// </summary>
    private Brimeto.Vce.UI.Controls.StatusProvider errorProvider;

  }
}
