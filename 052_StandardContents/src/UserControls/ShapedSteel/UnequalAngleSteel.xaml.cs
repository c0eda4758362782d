/*
 * WPF user control for the unequal angle shape with five dimensions: A, B, T, R1 and R2. Choosing
 * a catalogue name writes that row's values into the dimension combo boxes. The item lists behind
 * those boxes are restored at construction and returned for saving by GetInputedValues.
 * GetSteelParameter turns the current texts into an UnequalAngleParameter labelled either by the
 * catalogue row or as a typed, non-catalogue size.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using StandardContents.Data.ShapedSteel;
using StandardContents.Data;
using System;
using System.Collections.Generic;

namespace StandardContents.UserControls.ShapedSteel
{
    /// <summary>
    /// 不等辺山形鋼製図UIF
    /// </summary>
    public partial class UnequalAngelSteel : ShapedSteelUserControl
    {
        #region プロパティー
        /// <summary>
        /// データーリスト
        /// </summary>
        List<UnequalAngelData> DataList { get; set; }

        /// <summary>
        /// 選択されたデーター
        /// </summary>
        UnequalAngelData SelectData { get; set; }

        /// <summary>
        /// 各コンボボックスのItemSource
        /// </summary>
        UnequalAngleSteelItemsSourceList ItemSourceList { get; set; }
        #endregion

        #region コンストラクター

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="itemList"></param>
        public UnequalAngelSteel(ShapedSteelDataList dataList, object? itemList = null)
        {
            // The combo boxes must exist before Init runs, and the type must be set first because
            // it selects this shape's entry in dataList.DataList.
            InitializeComponent();
            SteelMaterialName = "不等辺山形鋼";
            ShapedSteelType = ShapedSteelType.UnequalAngel;
            Init(dataList.DataList[ShapedSteelType], itemList);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="itemList"></param>
        private void Init(List<StandardContentsData> dataList, object? itemList)
        {
            // Rows are cast to UnequalAngelData, and their names are appended to the base-class
            // ItemSource in list order, which becomes the name combo box's source.
            DataList = new List<UnequalAngelData>();
            dataList.ForEach(item => { DataList.Add(item as UnequalAngelData); });
            DataList.ForEach(item => { ItemSource.Add(item.Name); });
            ComboBox_Name.ItemsSource = ItemSource;
            // A null itemList leads SetInputedValues to create five empty collections.
            SetInputedValues(itemList);
            SetIsInputComboBoxEvent();
            ClearAllComboBoxText();
        }
        #endregion

        #region 各 ComboBox_SelectionChanged

        /// <summary>
        /// 断面名称 ComboBox_SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns at once when the selection is cleared, so the previous row and texts stay as
            // they were.
            if (ComboBox_Name.SelectedValue is null) return;
            StandardName = $"{ComboBox_Name.SelectedValue}";
            ClearAllComboBoxIsInputComboBox();
            // The first row whose Name equals the selected value wins. Its doubles are written as
            // text with default formatting, e.g. 12.0 shows as "12", and GetSteelParameter later
            // parses that text back.
            SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));
            ComboBox_A.Text = $"{SelectData.A}";
            ComboBox_B.Text = $"{SelectData.B}";
            ComboBox_T.Text = $"{SelectData.T}";
            ComboBox_R1.Text = $"{SelectData.R1}";
            ComboBox_R2.Text = $"{SelectData.R2}";
        }
        #endregion

        #region ユーザーコントロールメソッド

        /// <summary>
        /// ユーザーコントロール機能用
        /// 記録された情報を読み込んで表示するinterface用
        /// </summary>
        /// <param name="values"></param>
        public override void SetInputedValues(object values)
        {
            try
            {
                // A null value casts to null and yields empty lists; a value of another type
                // throws, and the empty catch keeps the earlier ItemSourceList. The collections
                // themselves are shared, not copied, so each combo box edits the saved list
                // directly.
                ItemSourceList = new UnequalAngleSteelItemsSourceList((UnequalAngleSteelItemsSourceList)values);
                ComboBox_A.ItemsSource = ItemSourceList.ItemSourceA;
                ComboBox_B.ItemsSource = ItemSourceList.ItemSourceB;
                ComboBox_T.ItemsSource = ItemSourceList.ItemSourceT;
                ComboBox_R1.ItemsSource = ItemSourceList.ItemSourceR1;
                ComboBox_R2.ItemsSource = ItemSourceList.ItemSourceR2;
            }
            catch { }
        }

        /// <summary>
        /// 入力した材料名称を次回の起動時に反映する為のパラメーター取得関数
        /// </summary>
        /// <returns>形状毎のデーター</returns>
        public override InputedValues? GetInputedValues()
        {
            try
            {
                // Each of the five calls passes that box's input flag, its text, the selected
                // row's value (or NaN) and the bound collection. The returned InputedValues holds
                // those same collections.
                ComboBoxTextCheckAndAdd(ComboBox_A.IsInputComboBox, ComboBox_A.Text,
                                        SelectData?.A ?? double.NaN, ItemSourceList.ItemSourceA);
                ComboBoxTextCheckAndAdd(ComboBox_B.IsInputComboBox, ComboBox_B.Text,
                                        SelectData?.B ?? double.NaN, ItemSourceList.ItemSourceB);
                ComboBoxTextCheckAndAdd(ComboBox_T.IsInputComboBox, ComboBox_T.Text,
                                        SelectData?.T ?? double.NaN, ItemSourceList.ItemSourceT);
                ComboBoxTextCheckAndAdd(ComboBox_R1.IsInputComboBox, ComboBox_R1.Text,
                                        SelectData?.R1 ?? double.NaN, ItemSourceList.ItemSourceR1);
                ComboBoxTextCheckAndAdd(ComboBox_R2.IsInputComboBox, ComboBox_R2.Text,
                                        SelectData?.R2 ?? double.NaN, ItemSourceList.ItemSourceR2);
                // Any failure gives null instead of an exception; with no catalogue row picked
                // yet, NaN stands for the missing catalogue value.
                return new InputedValues(ShapedSteelType, ItemSourceList);
            }
            catch { return null; }
        }

        /// <summary>
        /// 外部からこのユーザーコントロールで入力された
        /// 各材料等からパラメーターを取得する際のメソッド
        /// </summary>
        /// <returns>形鋼系製図用パラメーター</returns>
        public override CreateContents.StandardContentsParameter GetSteelParameter()
        {
            string val = "";
            // The catalogue label is StandardsName, " - " and Name. A typed size joins the five
            // texts with "x", e.g. 90, 75, 9, 8.5 and 6 give 規格外(90x75x9x8.5x6).
            if (!IsInput) val = SelectData.StandardsName + " - " + SelectData.Name;
            else val = $"規格外({ComboBox_A.Text}x{ComboBox_B.Text}x{ComboBox_T.Text}x{ComboBox_R1.Text}x{ComboBox_R2.Text})";
            // The parameter values are parsed from the texts in both cases, and a FormatException
            // from double.Parse is not caught here.
            return new CreateContents.ShapedSteel.UnequalAngleParameter(SteelMaterialName,
                                                                         val,
                                                                         double.Parse(ComboBox_A.Text),
                                                                         double.Parse(ComboBox_B.Text),
                                                                         double.Parse(ComboBox_T.Text),
                                                                         double.Parse(ComboBox_R1.Text),
                                                                         double.Parse(ComboBox_R2.Text));
        }
        #endregion
    }
    
    /// <summary>
    /// 寸法入りデータベースからとってくる各値を管理する為のクラス
    /// </summary>
    public class UnequalAngleSteelItemsSourceList
    {
        /// <summary>
        /// コンボボックス A ItemsSource
        /// </summary>
        public ObservableCollection<double> ItemSourceA { get; set; }
        /// <summary>
        /// コンボボックス B ItemsSource
        /// </summary>
        public ObservableCollection<double> ItemSourceB { get; set; }
        /// <summary>
        /// コンボボックス T TemsSource
        /// </summary>
        public ObservableCollection<double> ItemSourceT { get; set; }
        /// <summary>
        /// コンボボックス R1 ItemSource
        /// </summary>
        public ObservableCollection<double> ItemSourceR1 { get; set; }
        /// <summary>
        /// コンボボックス R2 ItemSource
        /// </summary>
        public ObservableCollection<double> ItemSourceR2 { get; set; }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="list"></param>
        public UnequalAngleSteelItemsSourceList(UnequalAngleSteelItemsSourceList? list = null)
        {
            // A null source gives five new empty collections; otherwise the same collection
            // references are reused, so changes show through both objects.
            if (list is null)
            {
                ItemSourceA = new ObservableCollection<double>();
                ItemSourceB = new ObservableCollection<double>();
                ItemSourceT = new ObservableCollection<double>();
                ItemSourceR1 = new ObservableCollection<double>();
                ItemSourceR2 = new ObservableCollection<double>();
                return;
            }
            ItemSourceA = list.ItemSourceA;
            ItemSourceB = list.ItemSourceB;
            ItemSourceT = list.ItemSourceT;
            ItemSourceR1 = list.ItemSourceR1;
            ItemSourceR2 = list.ItemSourceR2;
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="T"></param>
        /// <param name="R1"></param>
        /// <param name="R2"></param>
        public UnequalAngleSteelItemsSourceList(ObservableCollection<double> A,
                                                ObservableCollection<double> B,
                                                ObservableCollection<double> T,
                                                ObservableCollection<double> R1,
                                                ObservableCollection<double> R2)
        {
            // Keeps each argument by reference without copying.
            ItemSourceA = A;
            ItemSourceB = B;
            ItemSourceT = T;
            ItemSourceR1 = R1;
            ItemSourceR2 = R2;
        }
    }
}
