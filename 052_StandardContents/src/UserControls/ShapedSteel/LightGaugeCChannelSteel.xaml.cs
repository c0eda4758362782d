/*
 * Builds the LightGaugeCChannel input panel, which has four dimension combo boxes: H, A, C and T.
 * The constructor sets the material name and steel type, and Init loads the matching standard
 * records into the name combo box and binds the four boxes to a
 * LightGaugeCChannelSteelItemsSourceList. A name selection stores its record in SelectData and
 * writes H, A, C and T into the texts. GetInputedValues sends each text with its standard value to
 * the base class and returns the lists for reuse as itemList. GetSteelParameter parses the four
 * texts into a LightGaugeCChannelParameter with a label naming the standard or the typed sizes.
 */
using StandardContents.CreateContents;
using StandardContents.CreateContents.ShapedSteel;
using StandardContents.Data;
using StandardContents.Data.ShapedSteel;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace StandardContents.UserControls.ShapedSteel
{
    /// <summary>
    /// LightGaugeCChannelSteel.xaml の相互作用ロジック
    /// </summary>
    public partial class LightGaugeCChannelSteel : ShapedSteelUserControl
    {
        /// <summary>
        /// Standard records of the LightGaugeCChannel type, in the same order as their names in the
        /// name combo box.
        /// </summary>
        private List<LightGaugeCChannelData> DataList { get; set; }
        /// <summary>
        /// Record chosen through the name combo box; it stays null until a selection is made.
        /// </summary>
        private LightGaugeCChannelData SelectData { get; set; }
        /// <summary>
        /// Collections bound to ComboBox_H, ComboBox_A, ComboBox_C and ComboBox_T; with a non-null
        /// itemList they are that object's own collections.
        /// </summary>
        private LightGaugeCChannelSteelItemsSourceList ItemSourceList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataList">規格データリスト</param>
        public LightGaugeCChannelSteel(ShapedSteelDataList dataList, object itemList = null)
        {
            // The XAML elements must exist before Init assigns their sources.
            InitializeComponent();
            SteelMaterialName = "リップ溝形鋼";
            // Set before Init, since this value picks the record list out of dataList.DataList.
            ShapedSteelType = ShapedSteelType.LightGaugeCChannel;

            Init(dataList.DataList[ShapedSteelType], itemList);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="dataList">規格データリスト</param>
        /// <param name="itemList">表示用データリスト</param>
        private void Init(List<StandardContentsData> dataList, object itemList)
        {
            DataList = new();

            // Each record is cast to LightGaugeCChannelData, and its name is then added to the
            // inherited ItemSource in the same order.
            dataList.ForEach(item => DataList.Add(item as LightGaugeCChannelData));
            DataList.ForEach(item => ItemSource.Add(item.Name));

            ComboBox_Name.ItemsSource = ItemSource;

            // Binding happens before the input events are hooked and the texts cleared; with a
            // null itemList the four lists start empty.
            SetInputedValues(itemList);

            SetIsInputComboBoxEvent();

            ClearAllComboBoxText();
        }

        /// <summary>
        /// 表示データまたは、選択値を挿入する処理
        /// </summary>
        /// <param name="values">リップ溝形鋼クラスのデータ</param>
        public override void SetInputedValues(object values)
        {
            try
            {
                // References the passed lists instead of copying them; a value of another type
                // fails the cast, and the catch leaves the earlier bindings in place.
                ItemSourceList = new LightGaugeCChannelSteelItemsSourceList((LightGaugeCChannelSteelItemsSourceList)values);

                ComboBox_H.ItemsSource = ItemSourceList.ItemSourceH;
                ComboBox_A.ItemsSource = ItemSourceList.ItemSourceA;
                ComboBox_C.ItemsSource = ItemSourceList.ItemSourceC;
                ComboBox_T.ItemsSource = ItemSourceList.ItemSourceT;
            }
            catch
            {

            }
        }

        /// <summary>
        /// 選択値を取得する処理
        /// </summary>
        /// <returns>リップ溝形鋼クラスの型</returns>
        public override InputedValues GetInputedValues()
        {
            // H, A, C and T are handed to ComboBoxTextCheckAndAdd in that order, each with its
            // input flag, text, standard value and list; any exception among the four calls makes
            // the method return null.
            try
            {
                // SelectData is null before any standard is chosen; NaN then stands for the
                // missing standard value.
                ComboBoxTextCheckAndAdd(ComboBox_H.IsInputComboBox, ComboBox_H.Text, SelectData?.H ?? double.NaN,
                                        ItemSourceList.ItemSourceH);
                ComboBoxTextCheckAndAdd(ComboBox_A.IsInputComboBox, ComboBox_A.Text, SelectData?.A ?? double.NaN,
                                        ItemSourceList.ItemSourceA);
                ComboBoxTextCheckAndAdd(ComboBox_C.IsInputComboBox, ComboBox_C.Text, SelectData?.C ?? double.NaN,
                                        ItemSourceList.ItemSourceC);
                ComboBoxTextCheckAndAdd(ComboBox_T.IsInputComboBox, ComboBox_T.Text, SelectData?.T ?? double.NaN,
                                        ItemSourceList.ItemSourceT);

                // The same ItemSourceList instance is returned with the steel type, so the lists
                // survive being passed back as itemList.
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

            // When IsInput is false the label comes from the selected record's StandardsName and
            // Name, joined by " - ".
            if (IsInput == false)
            {
                standardName = SelectData.StandardsName + " - " + SelectData.Name;
            }
            else
            {
                // For typed sizes, texts 100, 50, 20 and 2.3 give 規格外(100x50x20x2.3).
                standardName = $"規格外({ComboBox_H.Text}x{ComboBox_A.Text}x{ComboBox_C.Text}x{ComboBox_T.Text})";
            }

            // Each text is parsed with double.Parse under the current culture, so all four must
            // hold numbers by now.
            return new LightGaugeCChannelParameter(SteelMaterialName,
                                                standardName,
                                                double.Parse(ComboBox_H.Text),
                                                double.Parse(ComboBox_A.Text),
                                                double.Parse(ComboBox_C.Text),
                                                double.Parse(ComboBox_T.Text));
        }

        /// <summary>
        /// 規格のコンボボックスが変更された時に発生
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection gives a null SelectedValue; returning early keeps SelectData and
            // the four texts untouched.
            if (ComboBox_Name.SelectedValue == null)
            {
                return;
            }

            StandardName = $"{ComboBox_Name.SelectedValue}";

            // Runs before the lookup and the text updates; the lookup's string.Equals(object)
            // matches only a string with the same characters as a record name.
            ClearAllComboBoxIsInputComboBox();
            
            // 規格の名称に一致するデータがあれば取得
            SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));

            // Values are written in the current culture's number format, which double.Parse in
            // GetSteelParameter reads back; 2.3 becomes the text 2.3.
            ComboBox_H.Text = $"{SelectData.H}";
            ComboBox_A.Text = $"{SelectData.A}";
            ComboBox_C.Text = $"{SelectData.C}";
            ComboBox_T.Text = $"{SelectData.T}";
        }
    }

    /// <summary>
    /// リップ溝形鋼のカスタムComboBoxに表示するデータを保持するクラス
    /// </summary>
    public class LightGaugeCChannelSteelItemsSourceList
    {
        /// <summary>
        /// 寸法H
        /// </summary>
        public ObservableCollection<double> ItemSourceH { get; set; }

        /// <summary>
        /// 寸法A
        /// </summary>
        public ObservableCollection<double> ItemSourceA { get; set; }

        /// <summary>
        /// 寸法C
        /// </summary>
        public ObservableCollection<double> ItemSourceC { get; set; }

        /// <summary>
        /// 寸法T
        /// </summary>
        public ObservableCollection<double> ItemSourceT { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="list">表示データリスト</param>
        public LightGaugeCChannelSteelItemsSourceList(LightGaugeCChannelSteelItemsSourceList list = null)
        {
            // A null list, as with the default argument, creates four empty collections; otherwise
            // the four collections of list are shared, so both objects see the same values.
            if (list == null)
            {
                ItemSourceH = new();
                ItemSourceA = new();
                ItemSourceC = new();
                ItemSourceT = new();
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
        /// コンストラクタ
        /// </summary>
        /// <param name="H">寸法Hのリスト</param>
        /// <param name="A">寸法Aのリスト</param>
        /// <param name="C">寸法Cのリスト</param>
        /// <param name="T">寸法Tのリスト</param>
        public LightGaugeCChannelSteelItemsSourceList(ObservableCollection<double> H,
                                    ObservableCollection<double> A,
                                    ObservableCollection<double> C,
                                    ObservableCollection<double> T)
        {
            // Stores the four given collections by reference, null included.
            ItemSourceH = H;
            ItemSourceA = A;
            ItemSourceC = C;
            ItemSourceT = T;
        }
    }
}
