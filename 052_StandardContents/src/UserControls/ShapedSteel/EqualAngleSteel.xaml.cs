/*
 * Drives the equal-angle steel input panel. It loads the catalog rows for
 * ShapedSteelType.EqualAngel, lists their names in ComboBox_Name, and fills the AB, T, R1 and R2
 * boxes from the row picked there. Value lists for those four boxes come in through
 * SetInputedValues as an EqualAngleSteelItemsSourceList. They go back out inside an InputedValues
 * object after GetInputedValues has passed each box to ComboBoxTextCheckAndAdd. GetSteelParameter
 * parses the four box texts and labels them with either the chosen row's standard and name or a
 * 規格外(...) string, with SelectData as the state shared between the selection handler and both
 * getters.
 */
using StandardContents.CreateContents;
using StandardContents.CreateContents.ShapedSteel;
using StandardContents.Data.ShapedSteel;
using StandardContents.UserControls.ShapedSteel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using StandardContents.Data;
using System.Linq;

namespace StandardContents.UserControls.ShapedSteel
{
    /// <summary>
    /// EqualAngelSteel.xaml の相互作用ロジック
    /// </summary>
    public partial class EqualAngleSteel : ShapedSteelUserControl
    {
        /// <summary>
        /// Rows of this steel type in the order the catalog list gives them, filled once by Init.
        /// </summary>
        private List<EqualAngelData> DataList { get; set; }
        /// <summary>
        /// The row last matched in ComboBox_Name_SelectionChanged, or null until a name is chosen.
        /// </summary>
        private EqualAngelData SelectData { get; set; }
        private EqualAngleSteelItemsSourceList ItemSourceList { get; set; }

        // コンストラクタ
        public EqualAngleSteel(ShapedSteelDataList dataList, object itemList = null)
        {
            InitializeComponent();
            SteelMaterialName = "等辺山形鋼";
            ShapedSteelType = ShapedSteelType.EqualAngel;
            // ShapedSteelType must be assigned before this line, because it selects which catalog
            // list is passed to Init.
            Init(dataList.DataList[ShapedSteelType], itemList);
        }

        // 初期化メソッド
        private void Init(List<StandardContentsData> dataList, object itemList)
        {
            DataList = new List<EqualAngelData>();
            // The as-cast stores null for any entry that is not EqualAngelData instead of throwing
            // at this line.
            dataList.ForEach(item => { DataList.Add(item as EqualAngelData); });
            DataList.ForEach(item => { ItemSource.Add(item.Name); });

            ComboBox_Name.ItemsSource = ItemSource;

            // Runs after ComboBox_Name is bound and before the base-class event and text setup; a
            // null itemList ends up as four empty value lists.
            SetInputedValues(itemList);

            SetIsInputComboBoxEvent();
            ClearAllComboBoxText();
        }

        #region パブリック
        /// <summary>
        /// ItemSourceにセットする
        /// </summary>
        public override void SetInputedValues(object values)
        {
            try
            {
                // A null values casts without error, and the copy constructor then creates empty
                // lists. A value of another type throws InvalidCastException, which the empty
                // catch swallows, so ItemSourceList and the box sources keep their previous state.
                ItemSourceList = new EqualAngleSteelItemsSourceList((EqualAngleSteelItemsSourceList)values);

                ComboBox_AB.ItemsSource = ItemSourceList.ItemSourceAB;
                ComboBox_T.ItemsSource = ItemSourceList.ItemSourceT;
                ComboBox_R1.ItemsSource = ItemSourceList.ItemSourceR1;
                ComboBox_R2.ItemsSource = ItemSourceList.ItemSourceR2;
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
                // SelectData is null until a name is chosen; NaN then stands for the missing
                // standard value.
                ComboBoxTextCheckAndAdd(ComboBox_AB.IsInputComboBox, ComboBox_AB.Text, SelectData?.AB ?? double.NaN, ItemSourceList.ItemSourceAB);
                ComboBoxTextCheckAndAdd(ComboBox_T.IsInputComboBox, ComboBox_T.Text, SelectData?.T ?? double.NaN, ItemSourceList.ItemSourceT);
                ComboBoxTextCheckAndAdd(ComboBox_R1.IsInputComboBox, ComboBox_R1.Text, SelectData?.R1 ?? double.NaN, ItemSourceList.ItemSourceR1);
                ComboBoxTextCheckAndAdd(ComboBox_R2.IsInputComboBox, ComboBox_R2.Text, SelectData?.R2 ?? double.NaN, ItemSourceList.ItemSourceR2);

                // The returned object wraps this same ItemSourceList instance, so it carries
                // whatever the calls above added. Any exception, for example ItemSourceList still
                // being null, makes the method return null instead.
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
                // With AB 50, T 6, R1 6.5 and R2 4.5 typed by hand, this produces
                // 規格外(50x6x6.5x4.5).
                standard = $"規格外({ComboBox_AB.Text}x{ComboBox_T.Text}x{ComboBox_R1.Text}x{ComboBox_R2.Text})";
            }

            // double.Parse uses the current culture and throws on empty or non-numeric box text,
            // and nothing in this method catches that exception.
            return new EqualAngleParameter(SteelMaterialName, standard, double.Parse(ComboBox_AB.Text), double.Parse(ComboBox_T.Text),
                                           double.Parse(ComboBox_R1.Text), double.Parse(ComboBox_R2.Text));
        }
        #endregion

        #region コンボボックスイベント
        /// <summary>
        /// 名称を選択したらその値のデータを取得して初期値を入力する
        /// </summary>
        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedValue is null when the selection is cleared, so there is no row to load.
            if (ComboBox_Name.SelectedValue == null) { return; }
            StandardName = $"{ComboBox_Name.SelectedValue}";

            ClearAllComboBoxIsInputComboBox();

            // 選択された値からデータを検索
            SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));

            // When names are duplicated, FirstOrDefault picks the first matching row in DataList.
            // The texts are written after ClearAllComboBoxIsInputComboBox has run.
            ComboBox_AB.Text = $"{SelectData.AB}";
            ComboBox_T.Text = $"{SelectData.T}";
            ComboBox_R1.Text = $"{SelectData.R1}";
            ComboBox_R2.Text = $"{SelectData.R2}";
        }
        #endregion
    }

    /// <summary>
    /// 等辺山形鋼の各項目を格納するクラス
    /// 値が入っていなくても作るだけ作る
    /// </summary>
    public class EqualAngleSteelItemsSourceList
    {
        public ObservableCollection<double> ItemSourceAB { get; set; }
        public ObservableCollection<double> ItemSourceT { get; set; }
        public ObservableCollection<double> ItemSourceR1 { get; set; }
        public ObservableCollection<double> ItemSourceR2 { get; set; }

        // コンストラクタ
        public EqualAngleSteelItemsSourceList(EqualAngleSteelItemsSourceList list = null)
        {
            // When given a list, the new object shares its four collection instances rather than
            // copying them, so an Add through either object shows in both.
            if (list == null)
            {
                ItemSourceAB = new ObservableCollection<double>();
                ItemSourceT = new ObservableCollection<double>();
                ItemSourceR1 = new ObservableCollection<double>();
                ItemSourceR2 = new ObservableCollection<double>();
            }
            else
            {
                ItemSourceAB = list.ItemSourceAB;
                ItemSourceT = list.ItemSourceT;
                ItemSourceR1 = list.ItemSourceR1;
                ItemSourceR2 = list.ItemSourceR2;
            }
        }

        /// <summary>
        /// Stores the four collections exactly as given, null included.
        /// </summary>
        public EqualAngleSteelItemsSourceList(ObservableCollection<double> AB, ObservableCollection<double> T, ObservableCollection<double> R1, ObservableCollection<double> R2)
        {
            ItemSourceAB = AB;
            ItemSourceT = T;
            ItemSourceR1 = R1;
            ItemSourceR2 = R2;
        }
    }
}
