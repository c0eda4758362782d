/*
 * Drives the H-beam input panel, which has five dimensions (H, B, T1, T2 and R) and two
 * checkboxes. CheckBox_Outside filters the catalog rows by their IsExternal flag: only rows whose
 * flag equals the box's value are listed in ComboBox_Name, and the list is rebuilt on each click
 * of the box. Picking a name copies that row's five values into their boxes. SetInputedValues and
 * GetInputedValues move the boxes' value lists in and out as an HBeamsSteelItemsSourceList.
 * GetSteelParameter parses the five texts and passes them, together with the standard label and
 * the CheckBox_CenterLine value, to HBeamsParameter.
 */
using StandardContents.CreateContents.ShapedSteel;
using StandardContents.CreateContents;
using StandardContents.Data;
using StandardContents.Data.ShapedSteel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace StandardContents.UserControls.ShapedSteel
{
    /// <summary>
    /// HBeamsSteel.xaml の相互作用ロジック
    /// </summary>
    public partial class HBeamsSteel : ShapedSteelUserControl
    {
        #region プロパティ
        /// <summary>
        /// Holds every H-beam row, external or not; filtering happens only in the name list.
        /// </summary>
        private List<HBeamsData> DataList { get; set; }
        /// <summary>
        /// The row last matched by name, or null until a name is chosen.
        /// </summary>
        private HBeamsData SelectData { get; set; }
        private HBeamsSteelItemsSourceList ItemSourceList { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HBeamsSteel(ShapedSteelDataList dataList, object itemList = null, bool external = false)
        {
            InitializeComponent();
            SteelMaterialName = "H形鋼";
            ShapedSteelType = ShapedSteelType.HBeams;
            // The external flag passes through to Init and decides which rows are listed at start.
            Init(dataList.DataList[ShapedSteelType], itemList, external);
        }

        // 初期化メソッド
        private void Init(List<StandardContentsData> dataList, object itemList, bool external = false)
        {
            // Set before the name list is built so the box shows the flag the list is filtered by.
            // Setting IsChecked in code raises no Click, so the filter is applied directly below
            // instead.
            CheckBox_Outside.IsChecked = external;

            DataList = new List<HBeamsData>();
            dataList.ForEach(item => { DataList.Add(item as HBeamsData); });
            // Builds the filtered name list before ComboBox_Name is bound to ItemSource.
            SetComboBoxNameItemSource(external);

            ComboBox_Name.ItemsSource = ItemSource;

            // A null itemList produces five empty value lists through the copy constructor.
            SetInputedValues(itemList);

            SetIsInputComboBoxEvent();
            ClearAllComboBoxText();

            // Runs last so the preview matches the initial center-line state.
            SetImageSource();
        }

        // コンボボックスのItemsSourceの値をセットする
        private void SetComboBoxNameItemSource(bool external)
        {
            // Clearing first leaves only names that match the current flag. SelectData is not
            // reset here and still refers to the last chosen row.
            ItemSource.Clear();
            // For example, with external false every row whose IsExternal is true is left out of
            // the names, while DataList itself still keeps all rows.
            DataList.Where(item => item.IsExternal == external).ToList().ForEach(item => { ItemSource.Add(item.Name); });
        }

        private void SetImageSource()
        {
            // A checked box loads HBeamsCL.jpg and an unchecked box loads HBeams.jpg, both from
            // relative URIs.
            Image_SteelHBeams.Source = CheckBox_CenterLine.IsChecked.Value
                                       ? new BitmapImage(new Uri($"Images/HBeamsCL.jpg", UriKind.Relative))
                                       : new BitmapImage(new Uri($"Images/HBeams.jpg", UriKind.Relative));
        }

        #region パブリック
        /// <summary>
        /// ItemSourceにセットする
        /// </summary>
        public override void SetInputedValues(object values)
        {
            try
            {
                // A value of the wrong type throws InvalidCastException, which is swallowed, so
                // the previous lists and box sources stay in place.
                ItemSourceList = new HBeamsSteelItemsSourceList((HBeamsSteelItemsSourceList)values);

                ComboBox_H.ItemsSource = ItemSourceList.ItemSourceH;
                ComboBox_B.ItemsSource = ItemSourceList.ItemSourceB;
                ComboBox_T1.ItemsSource = ItemSourceList.ItemSourceT1;
                ComboBox_T2.ItemsSource = ItemSourceList.ItemSourceT2;
                ComboBox_R.ItemsSource = ItemSourceList.ItemSourceR;
            }
            catch { }
        }

        /// <summary>
        /// 入力されているすべての値を取得する
        /// 不正な値はAddしない
        /// </summary>
        public override InputedValues GetInputedValues()
        {
            try
            {
                // SelectData stays null until a name is picked; NaN then stands for the missing
                // standard value.
                ComboBoxTextCheckAndAdd(ComboBox_H.IsInputComboBox, ComboBox_H.Text, SelectData?.H ?? double.NaN, ItemSourceList.ItemSourceH);
                ComboBoxTextCheckAndAdd(ComboBox_B.IsInputComboBox, ComboBox_B.Text, SelectData?.B ?? double.NaN, ItemSourceList.ItemSourceB);
                ComboBoxTextCheckAndAdd(ComboBox_T1.IsInputComboBox, ComboBox_T1.Text, SelectData?.T1 ?? double.NaN, ItemSourceList.ItemSourceT1);
                ComboBoxTextCheckAndAdd(ComboBox_T2.IsInputComboBox, ComboBox_T2.Text, SelectData?.T2 ?? double.NaN, ItemSourceList.ItemSourceT2);
                ComboBoxTextCheckAndAdd(ComboBox_R.IsInputComboBox, ComboBox_R.Text, SelectData?.R ?? double.NaN, ItemSourceList.ItemSourceR);

                // The result wraps the same ItemSourceList instance the five calls above worked
                // on. Any exception inside the try yields null.
                return new InputedValues(ShapedSteelType, ItemSourceList);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 生成用のパラメーターを取得
        /// Nullが返された場合は生成しないこと
        /// </summary>
        public override StandardContentsParameter GetSteelParameter()
        {
            string standard = "";
            if (IsInput == false)
            {
                standard = $"{SelectData.StandardsName} - { SelectData.Name}";
            }
            else
            {
                // With H 200, B 100, T1 5.5, T2 8 and R 8 entered by hand, this produces
                // 規格外(200x100x5.5x8x8).
                standard = $"規格外({ComboBox_H.Text}x{ComboBox_B.Text}x{ComboBox_T1.Text}x{ComboBox_T2.Text}x{ComboBox_R.Text})";
            }


            // Each of the five texts goes through double.Parse, which throws on empty or
            // non-numeric input. The center-line checkbox value is passed as the last argument.
            return new HBeamsParameter(SteelMaterialName, standard, double.Parse(ComboBox_H.Text), double.Parse(ComboBox_B.Text),
                                       double.Parse(ComboBox_T1.Text), double.Parse(ComboBox_T2.Text), double.Parse(ComboBox_R.Text), CheckBox_CenterLine.IsChecked.Value);
        }
        #endregion

        #region チェックボックスイベント
        /// <summary>
        /// 添付資料の図に中心線を入れるかどうかのチェックボックスのイベント
        /// </summary>
        private void CheckBox_CenterLine_Click(object sender, RoutedEventArgs e)
        {
            // Keeps the preview image in step with the checkbox after every click.
            SetImageSource();
        }

        /// <summary>
        /// 外法規格を探すチェックボックスの値が変わったら呼び出される
        /// </summary>
        private void CheckBox_Outside_Click(object sender, RoutedEventArgs e)
        {
            // Rebuilds only the name list for the box's new state; the five dimension boxes keep
            // their current text.
            SetComboBoxNameItemSource(CheckBox_Outside.IsChecked.Value);
        }
        #endregion

        #region コンボボックスイベント
        /// <summary>
        /// 名称を選択したらその値のデータを取得して初期値を入力する
        /// </summary>
        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection has no row to load, so the handler returns.
            if (ComboBox_Name.SelectedValue == null) { return; }
            StandardName = $"{ComboBox_Name.SelectedValue}";

            ClearAllComboBoxIsInputComboBox();

            // 選択された値からデータを検索
            SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));

            // The row comes from a first-match search, so with duplicate names the earliest row in
            // DataList fills the five boxes.
            ComboBox_H.Text = $"{SelectData.H}";
            ComboBox_B.Text = $"{SelectData.B}";
            ComboBox_T1.Text = $"{SelectData.T1}";
            ComboBox_T2.Text = $"{SelectData.T2}";
            ComboBox_R.Text = $"{SelectData.R}";
        }
        #endregion
    }

    /// <summary>
    /// Ｈ形鋼の各項目を格納するクラス
    /// 値が入っていなくても作るだけ作る
    /// </summary>
    public class HBeamsSteelItemsSourceList
    {
        public ObservableCollection<double> ItemSourceH { get; set; }
        public ObservableCollection<double> ItemSourceB { get; set; }
        public ObservableCollection<double> ItemSourceT1 { get; set; }
        public ObservableCollection<double> ItemSourceT2 { get; set; }
        public ObservableCollection<double> ItemSourceR { get; set; }

        // コンストラクタ
        public HBeamsSteelItemsSourceList(HBeamsSteelItemsSourceList list = null)
        {
            // Given a list, the new object shares the same five collections, so values added
            // through either object appear in both.
            if (list == null)
            {
                ItemSourceH = new ObservableCollection<double>();
                ItemSourceB = new ObservableCollection<double>();
                ItemSourceT1 = new ObservableCollection<double>();
                ItemSourceT2 = new ObservableCollection<double>();
                ItemSourceR = new ObservableCollection<double>();
            }
            else
            {
                ItemSourceH = list.ItemSourceH;
                ItemSourceB = list.ItemSourceB;
                ItemSourceT1 = list.ItemSourceT1;
                ItemSourceT2 = list.ItemSourceT2;
                ItemSourceR = list.ItemSourceR;
            }
        }

        /// <summary>
        /// Stores the five collections exactly as passed, including null ones.
        /// </summary>
        public HBeamsSteelItemsSourceList(ObservableCollection<double> H, ObservableCollection<double> B, ObservableCollection<double> T1
            , ObservableCollection<double> T2, ObservableCollection<double> R)
        {
            ItemSourceH = H;
            ItemSourceB = B;
            ItemSourceT1 = T1;
            ItemSourceT2 = T2;
            ItemSourceR = R;
        }
    }
}
