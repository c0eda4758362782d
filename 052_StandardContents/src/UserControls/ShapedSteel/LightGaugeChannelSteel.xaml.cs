/*
 * Shows a picker for one shaped steel type, with ShapedSteelType set to LightGaugeHat, and
 * collects the section it defines. The constructor loads that type's records, lists their names in
 * ComboBox_Name, and binds the H, A, B and T boxes to history collections restored through
 * SetInputedValues. Picking a name stores the matching record in SelectData and writes its four
 * dimensions into the boxes. GetInputedValues returns the history collections wrapped in
 * InputedValues. GetSteelParameter parses the box texts into a LightGaugeHatParameter.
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
    /// LightGaugeChannelSteel.xaml の相互作用ロジック
    /// </summary>
    public partial class LightGaugeChannelSteel : ShapedSteelUserControl
    {
        /// <summary>
        /// Holds this type's records, cast from the shared list. Its order sets the order of names
        /// in ComboBox_Name.
        /// </summary>
        private List<LightGaugeChannelData> DataList { get; set; }

        /// <summary>
        /// Holds the record for the current name choice and is null until one is picked.
        /// GetInputedValues covers that case with NaN, but GetSteelParameter needs a record
        /// whenever IsInput is false.
        /// </summary>
        private LightGaugeChannelData SelectData { get; set; }

        #region ListBoxのItemSource
        /// <summary>
        /// Holds the collections bound to the dimension boxes. It stays unassigned if
        /// SetInputedValues never succeeds.
        /// </summary>
        private LightGaugeChannelSteelItemsSourceList ItemSourceList { get; set; }
        #endregion
        public LightGaugeChannelSteel(ShapedSteelDataList dataList, object itemList = null)
        {
            InitializeComponent();

            SteelMaterialName = "軽溝形鋼";

            ShapedSteelType = ShapedSteelType.LightGaugeChannel;

            // The ShapedSteelType key picks this control's record list out of the shared
            // ShapedSteelDataList.
            Init(dataList.DataList[ShapedSteelType], itemList);

        }

        private void Init(List<Data.StandardContentsData> dataList, object itemList)
        {
            DataList = new List<LightGaugeChannelData>();
            // The as cast turns a record of another type into a null entry instead of throwing
            // here.
            dataList.ForEach(item => DataList.Add(item as LightGaugeChannelData));

            DataList.ForEach(item =>
            {
                // Names go in DataList order, so the drop-down lists them in that order.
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
                // A null values yields four new empty collections. A values of another type throws
                // InvalidCastException, which is caught, so ItemSourceList and the bindings stay
                // unchanged. A matching values has its collections shared, not copied.
                ItemSourceList = new LightGaugeChannelSteelItemsSourceList((LightGaugeChannelSteelItemsSourceList)values);

                // Because these are the collection instances held in ItemSourceList, anything
                // later added to them also shows up in the boxes.
                ComboBox_H.ItemsSource = ItemSourceList.ItemSourceH;
                ComboBox_A.ItemsSource = ItemSourceList.ItemSourceA;
                ComboBox_B.ItemsSource = ItemSourceList.ItemSourceB;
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
                // Each call gets the box's input flag, its text, the picked record's value (NaN
                // with no pick) and ItemSourceList's collection for that dimension.
                ComboBoxTextCheckAndAdd(ComboBox_H.IsInputComboBox, ComboBox_H.Text, SelectData?.H ?? double.NaN,  ItemSourceList.ItemSourceH);
                ComboBoxTextCheckAndAdd(ComboBox_A.IsInputComboBox, ComboBox_A.Text, SelectData?.A ?? double.NaN,  ItemSourceList.ItemSourceA);
                ComboBoxTextCheckAndAdd(ComboBox_B.IsInputComboBox, ComboBox_B.Text, SelectData?.B ?? double.NaN,  ItemSourceList.ItemSourceB);
                ComboBoxTextCheckAndAdd(ComboBox_T.IsInputComboBox, ComboBox_T.Text, SelectData?.T ?? double.NaN,  ItemSourceList.ItemSourceT);
                // The result holds ItemSourceList itself, so later changes through this control
                // show up in it too.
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
                // For example, typed texts 100, 50, 20 and 2.3 give 規格外(100x50x20x2.3).
                standardsName = $"規格外({ComboBox_H.Text}x{ComboBox_A.Text}x{ComboBox_B.Text}x{ComboBox_T.Text})";
            }
            // double.Parse uses the current culture and throws FormatException on empty or
            // non-numeric text, and nothing here catches it.
            return new LightGaugeChannelParameter(SteelMaterialName, standardsName, double.Parse(ComboBox_H.Text), double.Parse(ComboBox_A.Text), double.Parse(ComboBox_B.Text), double.Parse(ComboBox_T.Text));
        }

        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no selected value, SelectData and the box texts stay as they were.
            if (ComboBox_Name.SelectedValue == null)
            {
                return;
            }


            //立ち上げニックネーム決定
            StandardName = $"{ComboBox_Name.SelectedValue}";
            //前回の設定値を初期化
            ClearAllComboBoxIsInputComboBox();

            // Matches on Name equality, and with duplicate names the first record wins. With no
            // match SelectData becomes null, and the next line then throws NullReferenceException.
            SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));
            // Formatting uses the current culture, the same one double.Parse uses later, so a
            // value such as 2.3 round-trips through the box text.
            ComboBox_H.Text = $"{SelectData.H}";
            ComboBox_A.Text = $"{SelectData.A}";
            ComboBox_B.Text = $"{SelectData.B}";
            ComboBox_T.Text = $"{SelectData.T}";
        }
    }

    /// <summary>
    /// Groups the four per-dimension collections that the boxes display and that InputedValues
    /// carries.
    /// </summary>
    public class LightGaugeChannelSteelItemsSourceList
    {
        //プロパティ

        public ObservableCollection<double> ItemSourceH { get; set; }

        public ObservableCollection<double> ItemSourceA { get; set; }

        public ObservableCollection<double> ItemSourceB { get; set; }

        public ObservableCollection<double> ItemSourceT { get; set; }

        /// <summary>
        /// With a list given, both objects point at the same four collections rather than at
        /// copies. Without a list, each collection starts empty.
        /// </summary>
        public LightGaugeChannelSteelItemsSourceList(LightGaugeChannelSteelItemsSourceList list = null)
        {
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
        /// Stores the given collections as they are, null included.
        /// </summary>
        public LightGaugeChannelSteelItemsSourceList(ObservableCollection<double> H, ObservableCollection<double> A, ObservableCollection<double> B, ObservableCollection<double> T)
        {
            ItemSourceH = H;
            ItemSourceA = A;
            ItemSourceB = B;
            ItemSourceT = T;
        }
    }
}
