/*
 * Builds the I-beam input panel. The constructor fixes the material name and steel type, and Init
 * loads the standard records of that type into the name combo box and binds the six dimension
 * combo boxes (H, B, T1, T2, R1, R2) to the value lists of an IBeamsSteelItemsSourceList. Picking
 * a name stores the matching record in SelectData and copies its six values into the texts.
 * GetInputedValues sends each text and its standard value to the base class and returns the lists,
 * which can come back later as itemList to rebuild the panel. GetSteelParameter parses the six
 * texts into an IBeamsParameter for drawing.
 */
using StandardContents.CreateContents;
using StandardContents.CreateContents.ShapedSteel;
using StandardContents.Data;
using StandardContents.Data.ShapedSteel;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace StandardContents.UserControls.ShapedSteel
{
    /// <summary>
    /// IBeamsSteel.xaml の相互作用ロジック
    /// </summary>
    public partial class IBeamsSteel : ShapedSteelUserControl
    {
        /// <summary>
        /// Standard records of the I-beam type, kept in the order they arrive, so their names fill
        /// the name combo box in that same order.
        /// </summary>
        private List<IBeamsData> DataList { get; set; }
        /// <summary>
        /// Record matching the current name selection; it stays null until a name has been picked.
        /// </summary>
        private IBeamsData SelectData { get; set; }
        /// <summary>
        /// Value lists bound to the six dimension combo boxes; it holds the very collections passed
        /// in, so a change to one is seen through both objects.
        /// </summary>
        private IBeamsSteelItemsSourceList ItemSourceList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataList">規格データリスト</param>
        public IBeamsSteel(ShapedSteelDataList dataList, object itemList = null)
        {
            // Must run first so the combo boxes, check box and image declared in XAML exist before
            // Init assigns to them.
            InitializeComponent();
            SteelMaterialName = "I形鋼";
            // Set before Init because this value is the key that picks this control's records out
            // of dataList.DataList.
            ShapedSteelType = ShapedSteelType.IBeams;

            Init(dataList.DataList[ShapedSteelType], itemList);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="dataList">規格データリスト</param>
        /// <param name="itemList">表示用データリスト</param>
        private void Init(List<StandardContentsData> dataList, object itemList)
        {
            // A new list on every call, filled by casting each StandardContentsData record to
            // IBeamsData.
            DataList = new();

            dataList.ForEach(item => DataList.Add(item as IBeamsData));
            // Names go into the inherited ItemSource, which the next line makes the name combo
            // box's source.
            DataList.ForEach(item => ItemSource.Add(item.Name));

            ComboBox_Name.ItemsSource = ItemSource;

            // Binds the dimension boxes before the input events are hooked and the texts cleared;
            // a null itemList gives six empty lists.
            SetInputedValues(itemList);

            SetIsInputComboBoxEvent();

            ClearAllComboBoxText();

            // 画像を設定する
            SetImageSource();
        }

        /// <summary>
        /// 画像を設定する
        /// </summary>
        private void SetImageSource()
        {
            // The image follows the center-line check box: checked shows IBeamsCL.jpg, unchecked
            // IBeams.jpg, both as relative URIs, so this runs once in Init and again on each
            // click.
            Image_SteelIBeams.Source = CheckBox_CenterLine.IsChecked.Value
                                        ? new BitmapImage(new Uri("Images/IBeamsCL.jpg", UriKind.Relative))
                                        : new BitmapImage(new Uri("Images/IBeams.jpg", UriKind.Relative));
        }

        /// <summary>
        /// 表示データまたは、選択値を挿入する処理
        /// </summary>
        /// <param name="values">I形鋼クラスのデータ</param>
        public override void SetInputedValues(object values)
        {
            try
            {
                // The cast accepts null, which makes the constructor create empty lists; an object
                // of another type throws here, and the empty catch leaves ItemSourceList and the
                // bindings as they were.
                ItemSourceList = new IBeamsSteelItemsSourceList((IBeamsSteelItemsSourceList)values);

                ComboBox_H.ItemsSource = ItemSourceList.ItemSourceH;
                ComboBox_B.ItemsSource = ItemSourceList.ItemSourceB;
                ComboBox_T1.ItemsSource = ItemSourceList.ItemSourceT1;
                ComboBox_T2.ItemsSource = ItemSourceList.ItemSourceT2;
                ComboBox_R1.ItemsSource = ItemSourceList.ItemSourceR1;
                ComboBox_R2.ItemsSource = ItemSourceList.ItemSourceR2;
            }
            catch
            {

            }
        }

        /// <summary>
        /// 選択値を取得する処理
        /// </summary>
        /// <returns>I形鋼クラスの型</returns>
        public override InputedValues GetInputedValues()
        {
            // For each dimension the input flag, the current text, the standard value and the
            // bound list go to ComboBoxTextCheckAndAdd in the order H, B, T1, T2, R1, R2; an
            // exception in any of the six calls makes the method return null.
            try
            {
                // SelectData is null until a standard has been chosen. No standard value exists
                // then, so NaN is passed, which matches no typed value.
                ComboBoxTextCheckAndAdd(ComboBox_H.IsInputComboBox, ComboBox_H.Text, SelectData?.H ?? double.NaN,
                                        ItemSourceList.ItemSourceH);
                ComboBoxTextCheckAndAdd(ComboBox_B.IsInputComboBox, ComboBox_B.Text, SelectData?.B ?? double.NaN,
                                        ItemSourceList.ItemSourceB);
                ComboBoxTextCheckAndAdd(ComboBox_T1.IsInputComboBox, ComboBox_T1.Text, SelectData?.T1 ?? double.NaN,
                                        ItemSourceList.ItemSourceT1);
                ComboBoxTextCheckAndAdd(ComboBox_T2.IsInputComboBox, ComboBox_T2.Text, SelectData?.T2 ?? double.NaN,
                                        ItemSourceList.ItemSourceT2);
                ComboBoxTextCheckAndAdd(ComboBox_R1.IsInputComboBox, ComboBox_R1.Text, SelectData?.R1 ?? double.NaN,
                                        ItemSourceList.ItemSourceR1);
                ComboBoxTextCheckAndAdd(ComboBox_R2.IsInputComboBox, ComboBox_R2.Text, SelectData?.R2 ?? double.NaN,
                                        ItemSourceList.ItemSourceR2);

                // ItemSourceList is passed on as is, together with the steel type, so the same
                // collections can be handed back as itemList.
                return new InputedValues(ShapedSteelType, ItemSourceList);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 鉄骨描画に必要なパラメーターを取得
        /// </summary>
        /// <returns>「コンテンツ作成」パラメーター</returns>
        public override StandardContentsParameter GetSteelParameter()
        {
            var standardName = string.Empty;

            // With IsInput false the values come from a chosen standard, so the label joins that
            // record's StandardsName and Name with " - ".
            if (IsInput == false)
            {
                standardName = SelectData.StandardsName + " - " + SelectData.Name;
            }
            else
            {
                // Typed sizes form the label; texts 150, 75, 5.5, 9.5, 9 and 4.5 give
                // 規格外(150x75x5.5x9.5x9x4.5).
                standardName = $"規格外({ComboBox_H.Text}x{ComboBox_B.Text}x{ComboBox_T1.Text}x{ComboBox_T2.Text}x{ComboBox_R1.Text}x{ComboBox_R2.Text})";
            }

            // Each text is read with double.Parse under the current culture, so every box must
            // hold a number at this point; the center-line flag goes along as the last argument.
            return new IBeamsParameter(SteelMaterialName,
                                        standardName,
                                        double.Parse(ComboBox_H.Text),
                                        double.Parse(ComboBox_B.Text),
                                        double.Parse(ComboBox_T1.Text),
                                        double.Parse(ComboBox_T2.Text),
                                        double.Parse(ComboBox_R1.Text),
                                        double.Parse(ComboBox_R2.Text),
                                        CheckBox_CenterLine.IsChecked.Value
                                        );
        }

        /// <summary>
        /// 中心線チェックボックスをクリックしたとき発生
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_CenterLine_Click(object sender, RoutedEventArgs e)
        {
            // 画像を設定する
            SetImageSource();
        }

        /// <summary>
        /// 規格のコンボボックスが変更された時に発生
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also fires when the selection is cleared, which gives a null
            // SelectedValue; returning early keeps the texts and SelectData unchanged.
            if (ComboBox_Name.SelectedValue == null)
            {
                return;
            }

            StandardName = $"{ComboBox_Name.SelectedValue}";

            // Runs before the lookup and before the six texts are overwritten; the lookup uses
            // string.Equals(object), which matches only a string of the same characters, as the
            // names in ItemSource are.
            ClearAllComboBoxIsInputComboBox();

            // 規格の名称に一致するデータがあれば取得
            SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));

            // Default interpolation writes each double in the current culture's format, the same
            // format double.Parse in GetSteelParameter reads back; 4.5 becomes the text 4.5.
            ComboBox_H.Text = $"{SelectData.H}";
            ComboBox_B.Text = $"{SelectData.B}";
            ComboBox_T1.Text = $"{SelectData.T1}";
            ComboBox_T2.Text = $"{SelectData.T2}";
            ComboBox_R1.Text = $"{SelectData.R1}";
            ComboBox_R2.Text = $"{SelectData.R2}";
        }
    }

    /// <summary>
    /// I形鋼のカスタムComboBoxに表示するデータを保持するクラス
    /// </summary>
    public class IBeamsSteelItemsSourceList
    {
        /// <summary>
        /// 寸法Ｈ
        /// </summary>
        public ObservableCollection<double> ItemSourceH { get; set; }

        /// <summary>
        /// 寸法B
        /// </summary>
        public ObservableCollection<double> ItemSourceB { get; set; }

        /// <summary>
        /// 寸法T1
        /// </summary>
        public ObservableCollection<double> ItemSourceT1 { get; set; }

        /// <summary>
        /// 寸法T2
        /// </summary>
        public ObservableCollection<double> ItemSourceT2 { get; set; }

        /// <summary>
        /// 寸法R1
        /// </summary>
        public ObservableCollection<double> ItemSourceR1 { get; set; }

        /// <summary>
        /// 寸法R2
        /// </summary>
        public ObservableCollection<double> ItemSourceR2 { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="list">表示データリスト</param>
        public IBeamsSteelItemsSourceList(IBeamsSteelItemsSourceList list = null)
        {
            // A null list, as with the default argument or a null itemList, creates six empty
            // collections; otherwise the six collections of list are shared, not copied.
            if (list == null)
            {
                ItemSourceH = new();
                ItemSourceB = new();
                ItemSourceT1 = new();
                ItemSourceT2 = new();
                ItemSourceR1 = new();
                ItemSourceR2 = new();
            }
            else
            {
                ItemSourceH = list.ItemSourceH;
                ItemSourceB = list.ItemSourceB;
                ItemSourceT1 = list.ItemSourceT1;
                ItemSourceT2 = list.ItemSourceT2;
                ItemSourceR1 = list.ItemSourceR1;
                ItemSourceR2 = list.ItemSourceR2;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="H">寸法Ｈのリスト</param>
        /// <param name="B">寸法Bのリスト</param>
        /// <param name="T1">寸法T1のリスト</param>
        /// <param name="T2">寸法T2のリスト</param>
        /// <param name="R1">寸法R1のリスト</param>
        /// <param name="R2">寸法R2のリスト</param>
        public IBeamsSteelItemsSourceList(ObservableCollection<double> H,
                                    ObservableCollection<double> B,
                                    ObservableCollection<double> T1,
                                    ObservableCollection<double> T2,
                                    ObservableCollection<double> R1,
                                    ObservableCollection<double> R2)
        {
            // Stores the six given collections by reference; a null argument stays null.
            ItemSourceH = H;
            ItemSourceB = B;
            ItemSourceT1 = T1;
            ItemSourceT2 = T2;
            ItemSourceR1 = R1;
            ItemSourceR2 = R2;
        }
    }
}
