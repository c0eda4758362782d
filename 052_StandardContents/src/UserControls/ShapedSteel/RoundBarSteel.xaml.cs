/*
 * Presents one round bar choice: picking a standard by name fills the diameter box D from its data
 * entry, or the user types a non-standard diameter. Earlier added diameters are restored into the
 * D list at construction, and GetInputedValues adds a newly typed one to that list.
 * GetSteelParameter builds a RoundBarParameter from the D text and the center-line checkbox, which
 * also chooses the picture shown. RoundBarSteelItemsSourceList carries the D list between
 * instances.
 */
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
    /// RoundBarSteel.xaml の相互作用ロジック
    /// </summary>
    public partial class RoundBarSteel : ShapedSteelUserControl
    {
        /// <summary>
        /// データリスト
        /// </summary>
        private List<RoundBarData> DataList { get; set; }
        /// <summary>
        /// 選択したデータ
        /// </summary>
        private RoundBarData SelectData { get; set; }
        /// <summary>
        /// 各値のアイテムソースリスト
        /// </summary>
        private RoundBarSteelItemsSourceList ItemSourceList { get; set; }

        /// <summary>
        /// itemList should be a RoundBarSteelItemsSourceList taken from an earlier GetInputedValues
        /// result, or null to start with an empty D list.
        /// </summary>
        public RoundBarSteel(ShapedSteelDataList dataList, object itemList = null)
        {
            InitializeComponent();

            SteelMaterialName = "丸鋼";
            ShapedSteelType = ShapedSteelType.RoundBar;

            // The type must be set before this lookup, which picks the round bar entries from the
            // shared data.
            Init(dataList.DataList[ShapedSteelType], itemList);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="itemList"></param>
        private void Init(List<Data.StandardContentsData> dataList, object itemList)
        {
            DataList = new List<RoundBarData>();
            // Entries that are not RoundBarData become null through the as cast.
            dataList.ForEach(item => DataList.Add(item as RoundBarData));

            DataList.ForEach(item => ItemSource.Add(item.Name));

            ComboBox_Name.ItemsSource = ItemSource;

            SetInputedValues(itemList);

            // 入力コンボボックスフラグ設定
            SetIsInputComboBoxEvent();

            // コンボボックス初期化
            ClearAllComboBoxText();

            // Runs last so the picture matches the checkbox state created by InitializeComponent.
            SetImageSource();
        }

        private void SetImageSource()
        {
            // A checked box shows the picture with center lines; both images are loaded from
            // relative paths.
            Image_Steel.Source = CheckBox_CenterLine.IsChecked.Value ?
                new BitmapImage(new Uri("Images/RoundBarCL.jpg", UriKind.Relative)) :
                new BitmapImage(new Uri("Images/RoundBar.jpg", UriKind.Relative));
        }

        /// <summary>
        /// 入力値をセット
        /// </summary>
        /// <param name="values"></param>
        public override void SetInputedValues(object values)
        {
            try
            {
                // Null gives an empty D list; a list is wrapped by sharing its collection, so
                // diameters added later reach the caller's object; any other type throws, and the
                // catch leaves the binding as it was.
                ItemSourceList = new((RoundBarSteelItemsSourceList)values);

                ComboBox_D.ItemsSource = ItemSourceList.ItemSourceD;
            }
            catch { }
        }
        /// <summary>
        /// Example: D list {10, 16}, typed 13 with the box flagged as input and the standard's D
        /// 10, becomes {10, 13, 16}; a typed 10 or 16 leaves the list as it is.
        /// </summary>
        public override InputedValues GetInputedValues()
        {
            // Any exception returns null; with no standard selected yet, NaN stands for its value.
            try
            {
                // コンボボックスの値チェック
                ComboBoxTextCheckAndAdd(ComboBox_D.IsInputComboBox, ComboBox_D.Text, SelectData?.D ?? double.NaN, ItemSourceList.ItemSourceD);

                return new InputedValues(ShapedSteelType, ItemSourceList);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 鋼材パラメータを取得
        /// </summary>
        /// <returns></returns>
        public override CreateContents.StandardContentsParameter GetSteelParameter()
        {
            string name = "";
            // While IsInput is false the name comes from the selected standard entry.
            if (!IsInput)
            {
                name = SelectData.StandardsName + " - " + SelectData.Name;
            }
            else
            {
                // Example: D text 25 gives 規格外(25); double.Parse below throws on non-numeric text,
                // which CheckComboBoxValue reports as false beforehand.
                name = "規格外(" + ComboBox_D.Text + ")";
            }

            // 親クラスのメソッド呼び出しでないため戻り値を変換する
            return new RoundBarParameter(SteelMaterialName, name, double.Parse(ComboBox_D.Text),
                CheckBox_CenterLine.IsChecked.Value);
        }

        /// <summary>
        /// センターラインの表示オプションが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_CenterLine_Click(object sender, RoutedEventArgs e)
        {
            // Swaps the picture each time the checkbox is clicked.
            SetImageSource();
        }

        /// <summary>
        /// 形鋼名が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared name box gives a null SelectedValue and changes nothing.
            if (ComboBox_Name.SelectedValue == null) { return; }

            StandardName = $"{ComboBox_Name.SelectedValue}";

            // Flags are cleared first, so the diameter filled in below starts as a standard value
            // rather than user input.
            ClearAllComboBoxIsInputComboBox();

            // 選択されたアイテムを探す
            SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));

            ComboBox_D.Text = $"{SelectData.D}";
        }
    }

    /// <summary>
    /// RoundBar鋼アイテムソースリスト保存用クラス
    /// </summary>
    public class RoundBarSteelItemsSourceList
    {
        public ObservableCollection<double> ItemSourceD { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="list"></param>
        public RoundBarSteelItemsSourceList(RoundBarSteelItemsSourceList list = null)
        {
            // Without a source list the D collection starts empty; with one, the same collection
            // instance is reused, not copied.
            if (list == null)
            {
                ItemSourceD = new ObservableCollection<double>();
            }
            else
            {
                ItemSourceD = list.ItemSourceD;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="D"></param>
        public RoundBarSteelItemsSourceList(ObservableCollection<double> D)
        {
            // Stores D as given, null included.
            ItemSourceD = D;
        }

    }

}
