/*
 * Sets up and tears down the option panel of the command that builds surface cross-section
 * figures. The constructor reads the current project and, only when one is open, builds the
 * controls and restricts two entity grids: one to 3D models, the other to exposed point-cloud
 * regions other than the default region. Both grids report check changes to one shared handler.
 * OnLoad hooks view activation, limits both entity pickers to polysegments, lets three layer
 * pickers create layers, restores saved panel state and then refreshes control states. Dispose
 * saves the state, unhooks view activation and releases resources, and each view activation
 * rebuilds the entity lists.
 */
using System;
using System.Windows.Forms;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.ViewModel;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.BaseCommands;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionFiguresCmdUI : CommandUI
    {
        //プロジェクト
        private Brimeto.Vce.Core.Components.Project _project;

        /// <summary>
        /// True only while OnLoad runs LoadSettings; everywhere else in the code shown it is false.
        /// </summary>
        bool skip_namecheck = false;
        bool nonend = false;
        bool _busy = false;
        //サーフェス用のビルダー
        SurfaceCrossSectionFigureBuilder _crossSectionFigureBuilder;

        //画面の状態を保持するキー
        private const string StateRadio3DLineChecked = "CreateSurfaceCrossSectionFiguresCmd_Radio3DLineChecked";
        private const string StateRadioSurfaceLineChecked = "CreateSurfaceCrossSectionFiguresCmd_RadioSurfaceLineChecked";
        private const string StateRadioSurfacePointsChecked = "CreateSurfaceCrossSectionFiguresCmd_RadioSurfacePointsChecked";

        //サーフェス
        private const string StateCheckedSurfaces = "CreateSurfaceCrossSectionFiguresCmd_CheckedSurfaces";

        //ポイントクラウド
        private const string StateCheckedPointClouds = "CreateSurfaceCrossSectionFiguresCmd_CheckedPointClouds";
        private const string StatePointCloudSettingOpen = "CreateSurfaceCrossSectionFiguresCmd_PointCloudSettingOpen";
        private const string StateSearchWidth = "CreateSurfaceCrossSectionFiguresCmd_SearchWidth";
        private const string StatePointsTrueColor = "CreateSurfaceCrossSectionFiguresCmd_PointsTrueColor";

        //ハッチング
        private const string StateCreateHatchObject = "CreateSurfaceCrossSectionFiguresCmd_CreateHatchObject";
        private const string StateHatchSize = "CreateSurfaceCrossSectionFiguresCmd_HatchSize";
        private const string StateSpecifyBoundaryLayer = "CreateSurfaceCrossSectionFiguresCmd_SpecifyBoundaryLayer";
        private const string StateBoundaryLayer = "CreateSurfaceCrossSectionFiguresCmd_BoundaryLayer";

        //縦横比
        private const string StateHScale = "CreateSurfaceCrossSectionFiguresCmd_HScale";
        private const string StateVScale = "CreateSurfaceCrossSectionFiguresCmd_VScale";
        private const string StateSettingOpen = "CreateSurfaceCrossSectionFiguresCmd_SettingOpen";

        //断面図の名前
        private const string StateCreateSymbolBothChecked = "CreateSurfaceCrossSectionFiguresCmd_CreateSymbolBothChecked";
        private const string StateUseExistingNameChecked = "CreateSurfaceCrossSectionFiguresCmd_UseExistingNameChecked";
        private const string StateSymbol = "CreateSurfaceCrossSectionFiguresCmd_Symbol";
        private const string StateLineName = "CreateSurfaceCrossSectionFiguresCmd_LineName";

        //縦横ルーラー
        private const string StateVerticalRulerPitch = "CreateSurfaceCrossSectionFiguresCmd_VerticalRulerPitch";
        private const string StateVerticalRulerInterval = "CreateSurfaceCrossSectionFiguresCmd_VerticalRulerInterval";
        private const string StateHorizontalRulerPitch = "CreateSurfaceCrossSectionFiguresCmd_HorizontalRulerPitch";
        private const string StateHorizontalRulerInterval = "CreateSurfaceCrossSectionFiguresCmd_HorizontalRulerInterval";
        private const string StateCrossSectionTitleLayer = "CreateSurfaceCrossSectionFiguresCmd_CrossSectionTitleLayer";
        private const string StateCrossSectionTitleTextStyleTextStyle = "CreateSurfaceCrossSectionFiguresCmd_CrossSectionTitleTextStyleTextStyle";

        //ミニルーラー
        private const string StateCreateShortRuler = "CreateSurfaceCrossSectionFiguresCmd_CreateShortRuler";
        private const string StateRulerLayer = "CreateSurfaceCrossSectionFiguresCmd_RulerLayer";
        private const string StateRulerTextStyle = "CreateSurfaceCrossSectionFiguresCmd_RulerTextStyle";

        //基線図面名
        private const string StateNameOnPlanViewKey = "CreateSurfaceCrossSectionFiguresCmd_NameOnPlanViewKey";
        private const string StateNameLayer = "CreateSurfaceCrossSectionFiguresCmd_NameLayer";
        private const string StateNameTextStyle = "CreateSurfaceCrossSectionFiguresCmd_NameTextStyle";

        //画面部品
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These controls are built by InitComponent, which the constructor calls only when a
        /// project is open, so with no project they stay unassigned.
        /// </summary>
        private UltraExplorerBar explorerBar;
        private UltraExplorerBarContainerControl explorerBarContainerControl1;
        private UltraExplorerBarContainerControl explorerBarContainerControl2;
        private UltraExplorerBarContainerControl explorerBarContainerControl3;
        private StatusProvider statusProvider;
        private Label label1;
        private Label label2;
        private Label label3;
        private RadioButton line3DRadioButton;
        private RadioButton lineAcrossSurfacesRadioButton;
        private RadioButton twoPointsRadioButton;
        private CoordinateEdit coordinateEdit1;
        private CoordinateEdit coordinateEdit2;
        private Label label4;
        private Label label5;
        /// <summary>
        /// In OnLoad this picker and entityPicker2 are both limited to polysegment entities, one
        /// for the centre line and one for added section lines.
        /// </summary>
        private SelectEntity entityPicker0;
        private SelectEntity entityPicker2;
        private CoordinateEdit originCoordinateEdit;
        private NumericEdit scaleEdit;
        private NumericEdit verticalExaggerationEdit;
        private TextBox lineNameTextBox;
        private Brimeto.Vce.UI.Controls.TextStyle titleTextStyle;
        private Brimeto.Vce.UI.Controls.Layer titleLayer;
        private TextBox nameBothEndsTextBox;
        private RadioButton nameBothEndsRadioButton;
        private RadioButton lineNameRadioButton;
        private RadioButton existingNameRadioButton;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private CheckBox shortenNoTextRulerCheckBox;
        private NumericEdit verticalRulerPitchEdit;
        private Label label11;
        private NumericEdit verticalRulerIntervalEdit;
        private Label label12;
        private NumericEdit horizontalRulerPitchEdit;
        private Label label13;
        private NumericEdit horizontalRulerIntervalEdit;
        private Label label14;
        private Brimeto.Vce.UI.Controls.Layer rulerLayer;
        private Label label15;
        private Brimeto.Vce.UI.Controls.Layer figureLayer;
        private Label label16;
        private Brimeto.Vce.UI.Controls.TextStyle rulerTextStyle;
        private Brimeto.Vce.UI.Controls.TextStyle figureTextStyle;
        private Label label17;
        private Label label18;
        private CheckBox createOnPlanViewCheckBox;
        /// <summary>
        /// Filtered in the constructor to 3D model entities.
        /// </summary>
        private GridEntityAndLayer gridEntityAndLayer1;
        private UltraExplorerBarContainerControl explorerBarContainerControl4;
        private DistanceEdit distanceEdit1;
        private Label label19;
        private RadioButton hatchPointsRadioButton;
        private Brimeto.Vce.UI.Controls.Layer hatchBoundaryLayer;
        private CheckBox trueColorCheckBox;
        private DistanceEdit hatchSizeEdit;
        private Label label20;
        private CheckBox hatchBoundaryLayerCheckBox;
        private RadioButton pointsAsPointsRadioButton;
        /// <summary>
        /// Filtered in the constructor to exposed point-cloud regions, with the default region type
        /// excluded, so the default region can never be checked here.
        /// </summary>
        private GridEntityAndLayer gridEntityAndLayer2;
        private UltraExplorerBarContainerControl explorerBarContainerControl5;

        /// <summary>
        /// コマンドのコンストラクタ
        /// </summary>
        /// <param name="command"></param>
        public CreateSurfaceCrossSectionFiguresCmdUI(ICommand command)
            : base(command){
            //プロジェクトの確認
            _project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            // With no open project the panel is left without controls, type filters or grid
            // handlers, and OnLoad also skips its setup because it tests the same field.
            if (_project != null) {

                //画面初期化
                InitComponent();

                //点群の選択時の指定種類
                gridEntityAndLayer2.AddTypeFilter(typeof(Brimeto.Vce.Interfaces.PointCloud.IExposedPointCloudRegion));
                //既定の点群領域を除外
                gridEntityAndLayer2.AddExcludedTypeFilter(typeof(Brimeto.Vce.Interfaces.PointCloud.IDefaultExposedPointCloudRegion));

                //3Dモデルの選択時の指定種類
                gridEntityAndLayer1.AddTypeFilter(typeof(global::Brimeto.Vce.Gem.IModel3D));

                //チェック動作
                gridEntityAndLayer2.OnCheckedChanged += new EventHandler<DataGridViewCellEventArgs>(pointCloudGridEntityAndLayer_ValueUpdated);
                // The 3D model grid is wired to the same handler as the point-cloud grid, so both
                // kinds of check change go through one path.
                gridEntityAndLayer1.OnCheckedChanged += new EventHandler<DataGridViewCellEventArgs>(pointCloudGridEntityAndLayer_ValueUpdated);

            }
        }
        /// <summary>
        /// 開始時
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e){
            //読み込み
            base.OnLoad(e);
            //開始条件の確認

            if ((DesignMode != true) && (_project != null))
            {

                //ビュー変更時
                ((IViewActivationManager)BrimetoOffice.TheOffice.MainWindow.AppViewManager).ViewActivated += new EventHandler(AppViewManager_ViewActivated);

                //断面線を追加する場合に、選択できる図形を設定  
                entityPicker2.AddTypeFilter(typeof(Brimeto.Vce.Interfaces.SnapIn.IPolyseg));

                //中心線を指定する場合に、選択できる図形を設定  
                entityPicker0.AddTypeFilter(typeof(Brimeto.Vce.Interfaces.SnapIn.IPolyseg));

                //レイヤーの新規追加を許可
                titleLayer.AllowAddNewLayer = true;
                // New layers may be created from these three layer pickers only; hatchBoundaryLayer is left
                // with its default setting.
                rulerLayer.AllowAddNewLayer = true;
                figureLayer.AllowAddNewLayer = true;

                //画面状態復元
                skip_namecheck = true;
                // The flag is raised just before the saved values are applied and lowered right
                // after, so it is true exactly while restoring and false once the user starts
                // editing.
                LoadSettings();
                skip_namecheck = false;

                // Runs after the restore so that control states match the restored values rather
                // than the designer defaults.
                UpdateControlStates();
            }
        }
        //破棄
        protected override void Dispose(bool disposing){
            // State is saved only on explicit disposal and only when the components container
            // exists; a finalizer-driven call skips the save.
            if (disposing){
                if (this.components != null)
                {
                    //画面の状態を保存
                    SetSettings();
                    //破棄
                    components.Dispose();
                }
            }
            //ビュー変更時
            ((IViewActivationManager)BrimetoOffice.TheOffice.MainWindow.AppViewManager).ViewActivated -= new EventHandler(AppViewManager_ViewActivated);
            // Like the unsubscription above, this runs on both the disposing and the finalizer
            // path, and also when no project was open. Removing a handler that was never added is
            // a no-op for .NET events, so the unsubscription is harmless in that case.
            ReleaseResources();
            //破棄
            base.Dispose(disposing);
        }
        /// <summary>
        /// Tool clicks routed to this panel are accepted and ignored.
        /// </summary>
        internal void ToolClick(ToolClickEventArgs e){
            //なにもしない
        }
        //ビューの変更時
        private void AppViewManager_ViewActivated(object sender, EventArgs e){
            // Each time another view becomes active the entity lists are rebuilt, so the pickers
            // and grids offer what the new view holds.
            RefreshEntityLists();
        }
    }
}
