/*
 * Builds the LightGaugeAngel input panel, which has three dimension combo boxes: A, B and T. The
 * constructor fixes the material name and steel type, and Init fills the name combo box from the
 * standard records of that type and binds A, B and T to a LightGaugeAngelSteelItemsSourceList.
 * Choosing a name stores the matching record in SelectData and copies its A, B and T into the
 * texts. GetInputedValues returns the value lists for reuse as itemList, and GetSteelParameter
 * parses the three texts into a LightGaugeAngelParameter. This panel has no image or center-line
 * option.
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
    /// LightGaugeAngelSteel.xaml の相互作用ロジック
    /// </summary>
    public partial class LightGaugeAngelSteel : ShapedSteelUserControl
    {
        /// <summary>
        /// Standard records of the LightGaugeAngel type, in the same order as the names shown in
        /// the name combo box.
        /// </summary>
        private List<LightGaugeAngelData> DataList { get; set; }
        /// <summary>
        /// Record for the selected name; it is null until a name has been picked.
        /// </summary>
        private LightGaugeAngelData SelectData { get; set; }
        /// <summary>
        /// Holds the collections bound to ComboBox_A, ComboBox_B and ComboBox_T, shared with any
        /// itemList passed in.
        /// </summary>
        private LightGaugeAngelSteelItemsSourceList ItemSourceList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataList">規格データリスト</param>
        public LightGaugeAngelSteel(ShapedSteelDataList dataList, object itemList = null)
        {
            // Creates the XAML elements before Init binds and fills them.
            InitializeComponent();
            SteelMaterialName = "軽山形鋼";
            // Must be set before Init, since it selects this control's entry in dataList.DataList.
            ShapedSteelType = ShapedSteelType.LightGaugeAngel;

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

            // Each record is cast to LightGaugeAngelData, and its name is then appended to the
            // inherited ItemSource in the same order.
            dataList.ForEach(item => DataList.Add(item as LightGaugeAngelData));
            DataList.ForEach(item => ItemSource.Add(item.Name));

            ComboBox_Name.ItemsSource = ItemSource;

            // A null itemList leaves three empty lists; the bindings are made before the input
            // events are hooked and the texts cleared.
            SetInputedValues(itemList);

            SetIsInputComboBoxEvent();

            ClearAllComboBoxText();
        }

        /// <summary>
        /// 表示データまたは、選択値を挿入する処理
        /// </summary>
        /// <param name="values">軽山形鋼クラスのデータ</param>
        public override void SetInputedValues(object values)
        {
            try
            {
                // Wraps the given lists by reference; a value of another type fails the cast, and
                // the catch keeps the previous ItemSourceList.
                ItemSourceList = new LightGaugeAngelSteelItemsSourceList((LightGaugeAngelSteelItemsSourceList)values);

                ComboBox_A.ItemsSource = ItemSourceList.ItemSourceA;
                ComboBox_B.ItemsSource = ItemSourceList.ItemSourceB;
                ComboBox_T.ItemsSource = ItemSourceList.ItemSourceT;
            }
            catch
            {

            }
        }

        /// <summary>
        /// 選択値を取得する処理
        /// </summary>
        /// <returns>軽山形鋼クラスの型</returns>
        public override InputedValues GetInputedValues()
        {
            // The texts of A, B and T are handed to ComboBoxTextCheckAndAdd in that order with
            // their standard values and lists; an exception in any call returns null instead of
            // values.
            try
            {
                // With no standard chosen, SelectData is null; NaN then stands for the missing
                // standard value.
                ComboBoxTextCheckAndAdd(ComboBox_A.IsInputComboBox, ComboBox_A.Text, SelectData?.A ?? double.NaN,
                                        ItemSourceList.ItemSourceA);
                ComboBoxTextCheckAndAdd(ComboBox_B.IsInputComboBox, ComboBox_B.Text, SelectData?.B ?? double.NaN,
                                        ItemSourceList.ItemSourceB);
                ComboBoxTextCheckAndAdd(ComboBox_T.IsInputComboBox, ComboBox_T.Text, SelectData?.T ?? double.NaN,
                                        ItemSourceList.ItemSourceT);

                // ItemSourceList goes out unchanged with the steel type, so a caller can pass it
                // back as itemList.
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

            // IsInput false means the texts still hold a chosen standard's values, so the label is
            // the record's StandardsName and Name joined by " - ".
            if (IsInput == false)
            {
                standardName = SelectData.StandardsName + " - " + SelectData.Name;
            }
            else
            {
                // Typed sizes are joined with x; texts 40, 40 and 3.2 give 規格外(40x40x3.2).
                standardName = $"規格外({ComboBox_A.Text}x{ComboBox_B.Text}x{ComboBox_T.Text})";
            }

            // double.Parse uses the current culture, so each of the three texts must be a number
            // at this point.
            return new LightGaugeAngelParameter(SteelMaterialName,
                                                standardName,
                                                double.Parse(ComboBox_A.Text),
                                                double.Parse(ComboBox_B.Text),
                                                double.Parse(ComboBox_T.Text)
                                                );
        }

        /// <summary>
        /// 規格のコンボボックスが変更された時に発生
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection raises the event with a null SelectedValue; the early return
            // leaves SelectData and the texts as they were.
            if (ComboBox_Name.SelectedValue == null)
            {
                return;
            }

            StandardName = $"{ComboBox_Name.SelectedValue}";

            // Runs before the record lookup and before the three texts are overwritten; the
            // lookup's Equals matches only a string equal to the record name.
            ClearAllComboBoxIsInputComboBox();

            // 規格の名称に一致するデータがあれば取得
            SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));

            // Interpolation writes each double in the current culture, matching how double.Parse
            // reads it back in GetSteelParameter.
            ComboBox_A.Text = $"{SelectData.A}";
            ComboBox_B.Text = $"{SelectData.B}";
            ComboBox_T.Text = $"{SelectData.T}";
        }
    }

    /// <summary>
    /// 軽山形鋼のカスタムComboBoxに表示するデータを保持するクラス
    /// </summary>
    public class LightGaugeAngelSteelItemsSourceList
    {
        /// <summary>
        /// 寸法A
        /// </summary>
        public ObservableCollection<double> ItemSourceA { get; set; }

        /// <summary>
        /// 寸法B
        /// </summary>
        public ObservableCollection<double> ItemSourceB { get; set; }

        /// <summary>
        /// 寸法T
        /// </summary>
        public ObservableCollection<double> ItemSourceT { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="list">表示データリスト</param>
        public LightGaugeAngelSteelItemsSourceList(LightGaugeAngelSteelItemsSourceList list = null)
        {
            // Null, as from the default argument, gives three new empty collections; otherwise the
            // three collections of list are reused, not copied.
            if (list == null)
            {
                ItemSourceA = new();
                ItemSourceB = new();
                ItemSourceT = new();
            }
            else
            {
                ItemSourceA = list.ItemSourceA;
                ItemSourceB = list.ItemSourceB;
                ItemSourceT = list.ItemSourceT;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="A">寸法Aのリスト</param>
        /// <param name="B">寸法Bのリスト</param>
        /// <param name="T">寸法Tのリスト</param>
        public LightGaugeAngelSteelItemsSourceList(ObservableCollection<double> A,
                                    ObservableCollection<double> B,
                                    ObservableCollection<double> T)
        {
            // Keeps the three collections exactly as given, including null.
            ItemSourceA = A;
            ItemSourceB = B;
            ItemSourceT = T;
        }
    }
}
