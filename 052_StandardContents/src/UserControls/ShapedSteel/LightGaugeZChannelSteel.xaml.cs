/*
 * Builds a picker for the LightGaugeZChannel records whose dimensions are H, A, C and T. The
 * constructor lists record names in ComboBox_Name and binds the four dimension boxes to history
 * collections restored by SetInputedValues. Selecting a name loads that record into SelectData and
 * copies its values into the boxes. GetInputedValues returns the history collections, which only
 * exist after SetInputedValues has succeeded. GetSteelParameter parses the box texts into a
 * LightGaugeZChannelParameter, using C where the other shapes use B.
 */
using StandardContents.CreateContents.ShapedSteel;
using StandardContents.Data;
using StandardContents.Data.ShapedSteel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace StandardContents.UserControls.ShapedSteel
{
    /// <summary>
    /// LightGaugeZChannelSteel.xaml の相互作用ロジック
    /// </summary>
    public partial class LightGaugeZChannelSteel : ShapedSteelUserControl
    {

        /// <summary>
        /// Holds the records of this type, cast from the shared list. Their order is the name order
        /// in ComboBox_Name.
        /// </summary>
        private List<LightGaugeZChannelData> DataList { get; set; }

        /// <summary>
        /// Holds the record for the chosen name and is null until a pick. GetSteelParameter
        /// requires it when IsInput is false.
        /// </summary>
        private LightGaugeZChannelData SelectData { get; set; }
        #region ListBoxのItemSource

        /// <summary>
        /// Holds the four collections that feed the dimension boxes. It is null if SetInputedValues
        /// never succeeded.
        /// </summary>
        private LightGaugeZChannelSteelItemsSourceList ItemSourceList { get; set; }
        #endregion
        public LightGaugeZChannelSteel(ShapedSteelDataList dataList, object itemList = null)
        {

            InitializeComponent();

            SteelMaterialName = "リップZ形鋼";

            ShapedSteelType = ShapedSteelType.LightGaugeZChannel;

            // The indexer keyed by ShapedSteelType fetches just this shape's records.
            Init(dataList.DataList[ShapedSteelType], itemList);

        }

        private void Init(List<Data.StandardContentsData> dataList, object itemList)
        {
            DataList = new List<LightGaugeZChannelData>();
            // The as cast maps a record of a different type to null rather than throwing.
            dataList.ForEach(item => DataList.Add(item as LightGaugeZChannelData));

            DataList.ForEach(item =>
            {
                // Names are appended in DataList order.
                ItemSource.Add(item.Name);
            });
            //ここでコンボボックスに入れる
            ComboBox_Name.ItemsSource = ItemSource;

            //前回の入力値を入れる
            SetInputedValues(itemList);

            SetIsInputComboBoxEvent();

            ClearAllComboBoxText();
        }

        public override void SetInputedValues(object values)
        {
            try
            {
                // A null values starts four empty collections. A mismatched type throws
                // InvalidCastException, which is caught, so nothing changes. A matching type is
                // shared, not copied.
                ItemSourceList = new LightGaugeZChannelSteelItemsSourceList((LightGaugeZChannelSteelItemsSourceList)values);

                // Binding ItemSourceList's own collections makes later additions visible in the
                // drop-downs.
                ComboBox_H.ItemsSource = ItemSourceList.ItemSourceH;
                ComboBox_A.ItemsSource = ItemSourceList.ItemSourceA;
                ComboBox_C.ItemsSource = ItemSourceList.ItemSourceC;
                ComboBox_T.ItemsSource = ItemSourceList.ItemSourceT;
            }
            catch
            {
                //何もしない
            }
        }

        /// <summary>
        /// Returns null when ItemSourceList was never set; with no name chosen yet (SelectData
        /// null) NaN stands for the missing standard value. If a later call fails, the earlier calls are not undone.
        /// </summary>
        public override InputedValues GetInputedValues()
        {
            try
            {
                // Each call passes the box flag, the text, the record value (NaN without a pick)
                // and the matching collection from ItemSourceList.
                ComboBoxTextCheckAndAdd(ComboBox_H.IsInputComboBox, ComboBox_H.Text, SelectData?.H ?? double.NaN,  ItemSourceList.ItemSourceH);
                ComboBoxTextCheckAndAdd(ComboBox_A.IsInputComboBox, ComboBox_A.Text, SelectData?.A ?? double.NaN,  ItemSourceList.ItemSourceA);
                // This box and its collection are for C, not B.
                ComboBoxTextCheckAndAdd(ComboBox_C.IsInputComboBox, ComboBox_C.Text, SelectData?.C ?? double.NaN,  ItemSourceList.ItemSourceC);
                ComboBoxTextCheckAndAdd(ComboBox_T.IsInputComboBox, ComboBox_T.Text, SelectData?.T ?? double.NaN,  ItemSourceList.ItemSourceT);
                // Returns ItemSourceList by reference inside InputedValues.
                return new InputedValues(ShapedSteelType, ItemSourceList);
            }
            catch
            {
                return null;
            }
        }

        public override CreateContents.StandardContentsParameter GetSteelParameter()
        {
            string standardsName = "";

            //ユーザーが入力したかしてないか
            if (!IsInput)
            {
                // For example, StandardsName "S" and Name "N1" give "S - N1".
                standardsName = $"{SelectData.StandardsName} - {SelectData.Name}";
            }
            else
            {
                // For example, texts 100, 50, 20 and 2.3 give 規格外(100x50x20x2.3), with C as the
                // third value.
                standardsName = $"規格外({ComboBox_H.Text}x{ComboBox_A.Text}x{ComboBox_C.Text}x{ComboBox_T.Text})";
            }
            // double.Parse is culture-dependent and throws FormatException on empty or non-numeric
            // text, and this method does not catch it.
            return new LightGaugeZChannelParameter(SteelMaterialName, standardsName, double.Parse(ComboBox_H.Text), double.Parse(ComboBox_A.Text), double.Parse(ComboBox_C.Text), double.Parse(ComboBox_T.Text));
        }

        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Without a selected value, the previous record and box texts are kept.
            if (ComboBox_Name.SelectedValue == null)
            {
                return;
            }

            //立ち上げニックネーム決定
            StandardName = $"{ComboBox_Name.SelectedValue}";
            //前回の設定値を初期化
            ClearAllComboBoxIsInputComboBox();

            // Finds the first record whose Name equals the selection, so duplicates resolve to the
            // earliest one. With no match SelectData is null, and the next line throws
            // NullReferenceException.
            SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));
            // Current-culture formatting here pairs with the current-culture parse in
            // GetSteelParameter, so 2.3 round-trips.
            ComboBox_H.Text = $"{SelectData.H}";
            ComboBox_A.Text = $"{SelectData.A}";
            ComboBox_C.Text = $"{SelectData.C}";
            ComboBox_T.Text = $"{SelectData.T}";
        }
    }

    /// <summary>
    /// Holds the H, A, C and T history collections shown in the boxes and carried by InputedValues.
    /// </summary>
    public class LightGaugeZChannelSteelItemsSourceList
    {
        //プロパティ

        public ObservableCollection<double> ItemSourceH { get; set; }

        public ObservableCollection<double> ItemSourceA { get; set; }

        public ObservableCollection<double> ItemSourceC { get; set; }

        public ObservableCollection<double> ItemSourceT { get; set; }

        /// <summary>
        /// When a list is supplied, its four collections are shared rather than duplicated.
        /// Otherwise each collection starts empty.
        /// </summary>
        public LightGaugeZChannelSteelItemsSourceList(LightGaugeZChannelSteelItemsSourceList list = null)
        {
            if (list == null)
            {
                ItemSourceH = new ObservableCollection<double>();
                ItemSourceA = new ObservableCollection<double>();
                ItemSourceC = new ObservableCollection<double>();
                ItemSourceT = new ObservableCollection<double>();
            }
            else
            {
                ItemSourceH = list.ItemSourceH;
                ItemSourceA = list.ItemSourceA;
                ItemSourceC = list.ItemSourceC;
                ItemSourceT = list.ItemSourceT;
            }
        }

        /// <summary>
        /// Assigns the given collections directly, null included.
        /// </summary>
        public LightGaugeZChannelSteelItemsSourceList(ObservableCollection<double> H, ObservableCollection<double> A, ObservableCollection<double> C, ObservableCollection<double> T)
        {
            ItemSourceH = H;
            ItemSourceA = A;
            ItemSourceC = C;
            ItemSourceT = T;
        }
    }
}
