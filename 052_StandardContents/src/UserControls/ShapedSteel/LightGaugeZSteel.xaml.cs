/*
 * Presents one light-gauge Z shaped steel choice: the user either picks a standard by name, which
 * fills the H, A, B and T boxes from the matching data entry, or types non-standard dimensions.
 * The constructor builds the name list and restores any earlier dimension value lists.
 * GetInputedValues adds newly typed numbers to those per-dimension lists so they can be handed to
 * a later instance. GetSteelParameter turns the current box texts into a LightGaugeZParameter, and
 * LightGaugeZSteelItemsSourceList carries the four value lists between instances.
 */
using StandardContents.CreateContents.ShapedSteel;
using StandardContents.Data.ShapedSteel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace StandardContents.UserControls.ShapedSteel
{
    /// <summary>
    /// LightGaugeZSteel.xaml の相互作用ロジック
    /// </summary>
    public partial class LightGaugeZSteel : ShapedSteelUserControl
    {
        /// <summary>
        /// データリスト
        /// </summary>
        private List<LightGaugeZData> DataList { get; set; }
        /// <summary>
        /// 選択したデータ
        /// </summary>
        private LightGaugeZData SelectData { get; set; }
        /// <summary>
        /// 各値のアイテムソースリスト
        /// </summary>
        private LightGaugeZSteelItemsSourceList ItemSourceList { get; set; }

        /// <summary>
        /// itemList is expected to be the InputedList of an earlier GetInputedValues result, or
        /// null to start with empty value lists.
        /// </summary>
        public LightGaugeZSteel(ShapedSteelDataList dataList, object itemList = null)
        {
            // InitializeComponent creates the named controls, so it has to run before Init binds
            // and clears them.
            InitializeComponent();

            SteelMaterialName = "軽Z形鋼";
            ShapedSteelType = ShapedSteelType.LightGaugeZ;

            // The lookup is keyed by ShapedSteelType, so the type must be assigned before this
            // call.
            Init(dataList.DataList[ShapedSteelType], itemList);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="itemList"></param>
        private void Init(List<Data.StandardContentsData> dataList, object itemList)
        {
            DataList = new List<LightGaugeZData>();
            // The as cast yields null for any entry that is not LightGaugeZData.
            dataList.ForEach(item => DataList.Add(item as LightGaugeZData));

            DataList.ForEach(item => ItemSource.Add(item.Name));

            ComboBox_Name.ItemsSource = ItemSource;

            // The value lists are bound first, then the handlers are wired, then every combo box
            // text is emptied, so the control opens blank.
            SetInputedValues(itemList);

            // 入力コンボボックスフラグ設定
            SetIsInputComboBoxEvent();

            // コンボボックス初期化
            ClearAllComboBoxText();
        }

        /// <summary>
        /// 入力値をセット
        /// </summary>
        /// <param name="values"></param>
        public override void SetInputedValues(object values)
        {
            try
            {
                // A null values yields fresh empty lists, while a list is wrapped by sharing its
                // collections, so values added later also appear in the caller's object; another
                // type throws here and the catch leaves ItemSourceList and the bindings as they
                // were.
                ItemSourceList = new((LightGaugeZSteelItemsSourceList)values);

                ComboBox_H.ItemsSource = ItemSourceList.ItemSourceH;
                ComboBox_A.ItemsSource = ItemSourceList.ItemSourceA;
                ComboBox_B.ItemsSource = ItemSourceList.ItemSourceB;
                ComboBox_T.ItemsSource = ItemSourceList.ItemSourceT;
            }
            catch { }
        }
        /// <summary>
        /// Each typed dimension is added to its list only if it is new. For example, H list {100,
        /// 150}, typed 120 with the box flagged as input and the standard's H 100, becomes {100,
        /// 120, 150}. The result's InputedList is this same ItemSourceList object.
        /// </summary>
        public override InputedValues GetInputedValues()
        {
            // Any exception returns null instead of a partly updated result. With no standard
            // selected yet (SelectData null), NaN stands for the missing standard value.
            try
            {
                // コンボボックスの値チェック
                ComboBoxTextCheckAndAdd(ComboBox_H.IsInputComboBox, ComboBox_H.Text, SelectData?.H ?? double.NaN, ItemSourceList.ItemSourceH);
                ComboBoxTextCheckAndAdd(ComboBox_A.IsInputComboBox, ComboBox_A.Text, SelectData?.A ?? double.NaN, ItemSourceList.ItemSourceA);
                ComboBoxTextCheckAndAdd(ComboBox_B.IsInputComboBox, ComboBox_B.Text, SelectData?.B ?? double.NaN, ItemSourceList.ItemSourceB);
                ComboBoxTextCheckAndAdd(ComboBox_T.IsInputComboBox, ComboBox_T.Text, SelectData?.T ?? double.NaN, ItemSourceList.ItemSourceT);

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
            // IsInput is the control-wide flag raised by typing or selecting in any
            // CustomComboBox; while it is false the name comes from the selected standard as
            // StandardsName - Name.
            if (!IsInput)
            {
                name = SelectData.StandardsName + " - " + SelectData.Name;
            }
            else
            {
                // Example: texts 100, 50, 20 and 2.3 give 規格外(100x50x20x2.3); double.Parse below
                // throws on any non-numeric text, which CheckComboBoxValue reports as false
                // beforehand.
                name = $"規格外({ComboBox_H.Text}x{ComboBox_A.Text}" +
                    $"x{ComboBox_B.Text}x{ComboBox_T.Text})";
            }

            // 親クラスのメソッド呼び出しでないため戻り値を変換する
            return new LightGaugeZParameter(SteelMaterialName, name,
                double.Parse(ComboBox_H.Text), double.Parse(ComboBox_A.Text),
                double.Parse(ComboBox_B.Text), double.Parse(ComboBox_T.Text));
        }

        /// <summary>
        /// 形鋼名が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared name box gives a null SelectedValue and leaves the dimension boxes
            // untouched.
            if (ComboBox_Name.SelectedValue == null) { return; }

            // Setting StandardName raises SteelStandardChanged, which updates the header wired by
            // Binding.
            StandardName = $"{ComboBox_Name.SelectedValue}";

            // Input flags are cleared before the texts below are filled, so the standard's own
            // values start out as not typed by the user.
            ClearAllComboBoxIsInputComboBox();

            // 選択されたアイテムを探す
            SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));

            // Interpolation formats with the current culture, the same culture double.Parse and
            // TryParse use to read the texts back.
            ComboBox_H.Text = $"{SelectData.H}";
            ComboBox_A.Text = $"{SelectData.A}";
            ComboBox_B.Text = $"{SelectData.B}";
            ComboBox_T.Text = $"{SelectData.T}";
        }
    }

    /// <summary>
    /// LightGaugeZ鋼アイテムソースリスト保存用クラス
    /// </summary>
    public class LightGaugeZSteelItemsSourceList
    {
        /// <summary>
        /// Each list holds the values offered in one dimension box and is kept in ascending order
        /// by ComboBoxTextCheckAndAdd.
        /// </summary>
        public ObservableCollection<double> ItemSourceH { get; set; }
        public ObservableCollection<double> ItemSourceA { get; set; }
        public ObservableCollection<double> ItemSourceB { get; set; }
        public ObservableCollection<double> ItemSourceT { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="list"></param>
        public LightGaugeZSteelItemsSourceList(LightGaugeZSteelItemsSourceList list = null)
        {
            // Without a source list each dimension starts empty; with one, the new object shares
            // its four collections rather than copying them.
            if (list == null)
            {
                ItemSourceH = new ObservableCollection<double>();
                ItemSourceA = new ObservableCollection<double>();
                ItemSourceB = new ObservableCollection<double>();
                ItemSourceT = new ObservableCollection<double>();
            }
            else
            {
                ItemSourceH = list.ItemSourceH;
                ItemSourceA = list.ItemSourceA;
                ItemSourceB = list.ItemSourceB;
                ItemSourceT = list.ItemSourceT;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="H"></param>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="T"></param>
        public LightGaugeZSteelItemsSourceList(ObservableCollection<double> H, ObservableCollection<double> A,
                                               ObservableCollection<double> B, ObservableCollection<double> T)
        {
            // The collections are stored as given, so a null argument leaves that dimension null.
            ItemSourceH = H;
            ItemSourceA = A;
            ItemSourceB = B;
            ItemSourceT = T;
        }
    }
}
