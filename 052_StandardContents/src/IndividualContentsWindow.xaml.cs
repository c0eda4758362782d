/*
 * Dialog that collects the parameters for placing one standard content block. InitContent sets the
 * title and, for shaped steel, loads the data for the chosen shape and binds a matching user
 * control into GroupBox_Details. OK checks the scale text and the control's input, then fills
 * Parameter with the explode and scale choices and sets Result to true. Cancel and the close
 * button hide the window with Result false. Because the window is hidden rather than closed, the
 * caller can read Result and Parameter after the modal call returns.
 */
using StandardContents.CreateContents;
using StandardContents.Data;
using StandardContents.UserControls.ShapedSteel;
using System.ComponentModel;
using System.Windows;
using StandardContents.Data.ShapedSteel;

namespace StandardContents {
    /// <summary>
    /// IndividualContentsWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class IndividualContentsWindow : Window {
        /// <summary>
        /// 配置する標準コンテンツのタイプ
        /// </summary>
        public StandardContentsType CurrentType { get; private set; }
        /// <summary>
        /// ブロック配置に必要となるパラメータ
        /// </summary>
        public StandardContentsParameter Parameter { get; set; } = null;
        /// <summary>
        /// ダイアログ結果 OK:True Cancel:False
        /// </summary>
        public bool Result { get; private set; } = false;

        /// <summary>
        /// Starts as DesignatedScale; the radio button handlers switch it between DesignatedScale
        /// and PlotScale.
        /// </summary>
        public ScaleType BlockScaleType { get; private set; } = ScaleType.DesignatedScale;
        /// <summary>
        /// Holds the last scale parsed from the text box; the float literal 1.0f widens to 1.0.
        /// </summary>
        public double ScaleValue { get; private set; } = 1.0f;

        public IndividualContentsWindow() {
            InitializeComponent();

            RadioBtn_DesignatedScale.Checked += (sender, e) => {
                TextBox_DesignatedScaleValue.IsEnabled = true;
                BlockScaleType = ScaleType.DesignatedScale;
            };

            // Unchecking the designated option counts as choosing plot scale and disables the
            // value box.
            RadioBtn_DesignatedScale.Unchecked += (sender, e) => {
                TextBox_DesignatedScaleValue.IsEnabled = false;
                BlockScaleType = ScaleType.PlotScale;
            };

            // An edit that does not parse, for example "2x" or an empty box, puts back the last
            // good value, such as "2". Setting Text raises this event again, and that second pass
            // parses.
            TextBox_DesignatedScaleValue.TextChanged += (sender, e) => {
                if (double.TryParse((sender as System.Windows.Controls.TextBox).Text, out double scale))
                {
                    ScaleValue = scale;
                }
                else
                {
                    (sender as System.Windows.Controls.TextBox).Text = $"{ScaleValue}";
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// WPFデータ初期化
        /// </summary>
        /// <param name="contentsType"></param>
        /// <param name="partsType"></param>
        public void InitContent(StandardContentsType contentsType, object partsType)
        {
            CurrentType = contentsType;

            // Types other than ShapedSteel and Bolt leave the title and details unchanged.
            switch (CurrentType)
            {
                case StandardContentsType.ShapedSteel:
                    Title = "形鋼";
                    // partsType must hold a ShapedSteelType here, or the cast fails.
                    InitShapedSteel((ShapedSteelType)partsType);
                    break;

                case StandardContentsType.Bolt:
                    Title = "ボルト";
                    InitBolt();
                    break;
            }
        }

        /// <summary>
        /// 形鋼データ初期化
        /// </summary>
        /// <param name="type"></param>
        private void InitShapedSteel(ShapedSteelType type)
        {
            ShapedSteelUserControl contolUIView = null;
            ShapedSteelDataList compData = new ShapedSteelDataList();

            // Each case loads the database for its own shape before building the control that
            // receives the loaded list.
            switch (type)
            {
                case ShapedSteelType.EqualAngel:
                    compData.LoadDatabase(ShapedSteelType.EqualAngel);
                    contolUIView = new EqualAngleSteel(compData);
                    break;

                case ShapedSteelType.UnequalAngel:
                    compData.LoadDatabase(ShapedSteelType.UnequalAngel);
                    contolUIView = new UnequalAngelSteel(compData);
                    break;

                case ShapedSteelType.UnequalAngelThickness:
                    compData.LoadDatabase(ShapedSteelType.UnequalAngelThickness);
                    contolUIView = new UnequalAngelThicknessSteel(compData);
                    break;

                // An unlisted shape returns early and keeps whatever content the group box already
                // has.
                default:
                    return;
            }

            if (contolUIView == null)
            {
                UnbineUserControl();
                return;
            }

            // OK_Click later reads GroupBox_Details.Content back as a ShapedSteelUserControl.
            contolUIView.Binding(GroupBox_Details);
        }

        /// <summary>
        /// 解放
        /// </summary>
        private void UnbineUserControl()
        {
            GroupBox_Details.Content = null;
            GroupBox_Details.Header = "";
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_Click(object sender, RoutedEventArgs e) {
            // With no details bound, OK does nothing and the dialog stays open.
            if (GroupBox_Details.Content == null)
                return;

            // Under plot scale no parsing happens, so this stays 1.0.
            double scaleValue = 1.0f;
            if (BlockScaleType == ScaleType.DesignatedScale)
            {
                // 値チェック
                if (!double.TryParse(TextBox_DesignatedScaleValue.Text, out scaleValue))
                {
                    MessageBox.Show("指定尺度の値が不正です", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            // 形鋼
            if (CurrentType == StandardContentsType.ShapedSteel)
            {
                // 入力チェック
                if (!((ShapedSteelUserControl)GroupBox_Details.Content).CheckComboBoxValue())
                    return;

                // パラメータ取得
                Parameter = ((ShapedSteelUserControl)GroupBox_Details.Content).GetSteelParameter();

                // 分解
                Parameter.IsExplode = CheckBox_Explode.IsChecked.Value;

                // 尺度指定
                if (BlockScaleType == ScaleType.DesignatedScale)
                {
                    Parameter.Scale = scaleValue;
                }
                else
                {
                    // Plot scale only sets the flag and leaves Scale as GetSteelParameter returned
                    // it.
                    Parameter.IsPlotScale = true;
                }
            }

            // For types other than shaped steel, Parameter keeps its earlier value.
            Result = true;
            // Hiding keeps this instance and its state for the caller.
            Hide();
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, RoutedEventArgs e) {
            Result = false;
            Hide();
        }

        /// <summary>
        /// ウィンドュークローズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, CancelEventArgs e) {
            // Cancelling the close turns the title-bar close into a hide with a false Result, so
            // the window survives to be shown again.
            e.Cancel = true;

            Result = false;
            Hide();
        }
    }
}
