/*
 * Drives the flat-steel input panel, which has two dimensions, A and B, and a center-line
 * checkbox. Catalog rows for ShapedSteelType.FlatSteel feed ComboBox_Name, and picking a name
 * copies that row's A and B into their boxes. GetSteelParameter later parses those box texts.
 * FlatSteelItemsSourceList carries the value lists of the two boxes in through SetInputedValues
 * and out through GetInputedValues. CheckBox_CenterLine decides both the preview image and the
 * last argument passed to FlatSteelParameter.
 */
using StandardContents.CreateContents;
using StandardContents.CreateContents.ShapedSteel;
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
    /// FlatSteel.xaml の相互作用ロジック
    /// </summary>
    public partial class FlatSteel : ShapedSteelUserControl
    {
        /// <summary>
        /// Rows of this steel type in catalog order, filled once by Init.
        /// </summary>
        private List<FlatSteelData> DataList { get; set; }
        /// <summary>
        /// The row last matched by name in ComboBox_Name_SelectionChanged, or null until a name is
        /// chosen.
        /// </summary>
        private FlatSteelData SelectData { get; set; }
        private FlatSteelItemsSourceList ItemSourceList { get; set; }

        // コンストラクタ
        public FlatSteel(ShapedSteelDataList dataList, object itemList = null)
        {
            InitializeComponent();
            SteelMaterialName = "平鋼";
            ShapedSteelType = ShapedSteelType.FlatSteel;
            // ShapedSteelType is set first because it is the key that selects the catalog list
            // handed to Init.
            Init(dataList.DataList[ShapedSteelType], itemList);
        }

        // 初期化メソッド
        private void Init(List<StandardContentsData> dataList, object itemList)
        {
            DataList = new List<FlatSteelData>();
            dataList.ForEach(item => { DataList.Add(item as FlatSteelData); });
            DataList.ForEach(item => { ItemSource.Add(item.Name); });

            ComboBox_Name.ItemsSource = ItemSource;

            // A null itemList gives two empty value lists, because the cast of null succeeds and
            // the copy constructor creates new collections.
            SetInputedValues(itemList);

            SetIsInputComboBoxEvent();
            ClearAllComboBoxText();

            // Runs last so the preview matches the checkbox state the control starts with.
            SetImageSource();
        }

        private void SetImageSource()
        {
            // A checked box shows FlatSteelCL.jpg and an unchecked box shows FlatSteel.jpg, both
            // loaded from relative URIs.
            Image_Steel.Source = CheckBox_CenterLine.IsChecked.Value
                                 ? new BitmapImage(new Uri($"Images/FlatSteelCL.jpg", UriKind.Relative))
                                 : new BitmapImage(new Uri($"Images/FlatSteel.jpg", UriKind.Relative));
        }

        #region パブリック
        public override void SetInputedValues(object values)
        {
            try
            {
                // A value that is not a FlatSteelItemsSourceList throws InvalidCastException,
                // which the empty catch swallows, leaving ItemSourceList and both box sources
                // unchanged.
                ItemSourceList = new FlatSteelItemsSourceList((FlatSteelItemsSourceList)values);

                ComboBox_A.ItemsSource = ItemSourceList.ItemSourceA;
                ComboBox_B.ItemsSource = ItemSourceList.ItemSourceB;
            }
            catch { }
        }

        public override InputedValues GetInputedValues()
        {
            try
            {
                // Before a name is selected SelectData is null; NaN then stands for the missing
                // standard value.
                ComboBoxTextCheckAndAdd(ComboBox_A.IsInputComboBox, ComboBox_A.Text, SelectData?.A ?? double.NaN, ItemSourceList.ItemSourceA);
                ComboBoxTextCheckAndAdd(ComboBox_B.IsInputComboBox, ComboBox_B.Text, SelectData?.B ?? double.NaN, ItemSourceList.ItemSourceB);

                // Wraps the same ItemSourceList instance the two calls above worked on. Any
                // exception inside the try returns null instead.
                return new InputedValues(ShapedSteelType, ItemSourceList);
            }
            catch
            {
                return null;
            }
        }

        public override StandardContentsParameter GetSteelParameter()
        {
            string standard = "";
            if (IsInput == false)
            {
                standard = $"{SelectData.StandardsName} - { SelectData.Name}";
            }
            else
            {
                // With A 9 and B 50 entered by hand, this produces 規格外(9x50).
                standard = $"規格外({ComboBox_A.Text}x{ComboBox_B.Text})";
            }

            // Both box texts are parsed with double.Parse, which throws on empty or non-numeric
            // text. The same checkbox that chooses the preview image supplies the last argument.
            return new FlatSteelParameter(SteelMaterialName, standard, double.Parse(ComboBox_A.Text), double.Parse(ComboBox_B.Text), CheckBox_CenterLine.IsChecked.Value);
        }
        #endregion

        #region チェックボックスイベント
        /// <summary>
        /// 添付資料の図に中心線を入れるかどうかのチェックボックスのイベント
        /// </summary>
        private void CheckBox_CenterLine_Click(object sender, RoutedEventArgs e)
        {
            // Called on each click so the preview always follows the checkbox's current state.
            SetImageSource();
        }
        #endregion

        #region コンボボックスイベント
        /// <summary>
        /// 名称を選択したらその値のデータを取得して初期値を入力する
        /// </summary>
        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection has no row behind it, so the handler stops here.
            if (ComboBox_Name.SelectedValue == null) { return; }
            StandardName = $"{ComboBox_Name.SelectedValue}";

            ClearAllComboBoxIsInputComboBox();

            // 選択された値からデータを検索
            SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));

            // The row comes from a first-match name search, so with duplicate names the earliest
            // row in DataList supplies A and B.
            ComboBox_A.Text = $"{SelectData.A}";
            ComboBox_B.Text = $"{SelectData.B}";
        }
        #endregion
    }

    /// <summary>
    /// 平鋼の各項目を格納するクラス
    /// 値が入っていなくても作るだけ作る
    /// </summary>
    public class FlatSteelItemsSourceList
    {
        public ObservableCollection<double> ItemSourceA { get; set; }
        public ObservableCollection<double> ItemSourceB { get; set; }

        // コンストラクタ
        public FlatSteelItemsSourceList(FlatSteelItemsSourceList list = null)
        {
            // Given a list, the new object shares the same two collections instead of copying
            // them, so additions through either object show in both.
            if (list == null)
            {
                ItemSourceA = new ObservableCollection<double>();
                ItemSourceB = new ObservableCollection<double>();
            }
            else
            {
                ItemSourceA = list.ItemSourceA;
                ItemSourceB = list.ItemSourceB;
            }
        }

        public FlatSteelItemsSourceList(ObservableCollection<double> A, ObservableCollection<double> B)
        {
            ItemSourceA = A;
            ItemSourceB = B;
        }
    }
}
