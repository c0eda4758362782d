/*
 * A WPF user control for choosing a T-section, either by a standard entry name or by H, B, T1, T2,
 * R1 and R2 values in six combo boxes. The constructor fills the name list from this type's
 * entries, binds each box to its collection in a value list that may come from an earlier use, and
 * sets the preview image. Picking a name copies all six dimensions into the boxes.
 * GetInputedValues passes each text to the base helper and returns the value lists, and
 * GetSteelParameter parses the six texts into a parameter object.
 */
using StandardContents.Data.ShapedSteel;
using System.Windows;
using System.Windows.Controls;
using StandardContents.CreateContents;

using StandardContents.CreateContents.ShapedSteel;
using System.Linq;
using StandardContents.Data;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using System;

namespace StandardContents.UserControls.ShapedSteel
{
    /// <summary>
    /// TSteel.xaml の相互作用ロジック
    /// </summary>
    public partial class TSteel : ShapedSteelUserControl
    {
        #region プロパティ
        /// <summary>
        /// SelectData is the entry last picked by name and stays null until a pick is made.
        /// </summary>
        private List<TSteelData> DataList { get; set; }
        private TSteelData SelectData { get; set; }
        #endregion

        #region プロパティ(TSteelItemsSourceListで固有のプロパティ)
        private TSteelItemsSourceList ItemSourceList { get; set; }
        #endregion


        #region コンストラクタ
        public TSteel(ShapedSteelDataList dataList, object itemList = null)
        {
            InitializeComponent();
            SteelMaterialName = "T形鋼";
            ShapedSteelType = ShapedSteelType.TSteel;

            Init(dataList.DataList[ShapedSteelType], itemList);
        }

        private void Init(List<StandardContentsData> dataList, object itemList)
        {
            DataList = new List<TSteelData>();
            // Entries that are not TSteelData become null through the as-cast and are still added.
            dataList.ForEach(item => DataList.Add(item as TSteelData));
            DataList.ForEach(item => ItemSource.Add(item.Name));
            ComboBox_Name.ItemsSource = ItemSource;

            // itemList may carry value lists from an earlier use; null starts with six empty
            // lists.
            SetInputedValues(itemList);
            SetIsInputComboBoxEvent();

            ClearAllComboBoxText();
            SetImageSource();
        }

        private void SetImageSource()
        {
            Image_TSteel.Source = CheckBox_CenterLine.IsChecked.Value ?
                new BitmapImage(new Uri("Images/TSteelCL.jpg", UriKind.Relative)) :
                new BitmapImage(new Uri("Images/TSteel.jpg", UriKind.Relative));
        }
        #endregion

        #region メソッド(委譲及びOverride)
        public override void SetInputedValues(object values)
        {
            try
            {
                // A null values gives fresh empty lists, and a TSteelItemsSourceList shares its
                // six collections. Any other type throws in the cast, which is swallowed, so the
                // boxes keep their earlier binding.
                ItemSourceList = new TSteelItemsSourceList((TSteelItemsSourceList)values);
                ComboBox_H.ItemsSource = ItemSourceList.ItemSourceH;
                ComboBox_B.ItemsSource = ItemSourceList.ItemSourceB;
                ComboBox_T1.ItemsSource = ItemSourceList.ItemSourceT1;
                ComboBox_T2.ItemsSource = ItemSourceList.ItemSourceT2;
                ComboBox_R1.ItemsSource = ItemSourceList.ItemSourceR1;
                ComboBox_R2.ItemsSource = ItemSourceList.ItemSourceR2;
            }
            catch { }
        }

        /// <summary>
        /// Returns null on any exception. While no standard size has been picked, SelectData is
        /// null and NaN stands for the missing standard value.
        /// </summary>
        public override InputedValues GetInputedValues()
        {
            try
            {
                // Each of the six dimensions is handed to the base helper with its own list; a
                // null ItemSourceList makes the first call throw, and the catch returns null.
                ComboBoxTextCheckAndAdd(ComboBox_H.IsInputComboBox, ComboBox_H.Text, SelectData?.H ?? double.NaN, ItemSourceList.ItemSourceH);
                ComboBoxTextCheckAndAdd(ComboBox_B.IsInputComboBox, ComboBox_B.Text, SelectData?.B ?? double.NaN, ItemSourceList.ItemSourceB);
                ComboBoxTextCheckAndAdd(ComboBox_T1.IsInputComboBox, ComboBox_T1.Text, SelectData?.T1 ?? double.NaN, ItemSourceList.ItemSourceT1);
                ComboBoxTextCheckAndAdd(ComboBox_T2.IsInputComboBox, ComboBox_T2.Text, SelectData?.T2 ?? double.NaN, ItemSourceList.ItemSourceT2);
                ComboBoxTextCheckAndAdd(ComboBox_R1.IsInputComboBox, ComboBox_R1.Text, SelectData?.R1 ?? double.NaN, ItemSourceList.ItemSourceR1);
                ComboBoxTextCheckAndAdd(ComboBox_R2.IsInputComboBox, ComboBox_R2.Text, SelectData?.R2 ?? double.NaN, ItemSourceList.ItemSourceR2);
                return new InputedValues(ShapedSteelType, ItemSourceList);
            }
            catch { return null; }
        }

        public override StandardContentsParameter GetSteelParameter()
        {
            string name = "";
            // With IsInput false the name is the standard's name; otherwise all six texts are
            // joined with x, e.g. 規格外(100x200x8x12x13x0).
            if (!IsInput)
                name = SelectData.StandardsName + " - " + SelectData.Name;
            else
                name = $"規格外({ComboBox_H.Text}x{ComboBox_B.Text}x{ComboBox_T1.Text}x{ComboBox_T2.Text}x{ComboBox_R1.Text}x{ComboBox_R2.Text})";
            // Each double.Parse uses the current culture, and the first text that fails to parse
            // throws to the caller.
            return new TSteelParameter(
                SteelMaterialName,
                name,
                double.Parse(ComboBox_H.Text),
                double.Parse(ComboBox_B.Text),
                double.Parse(ComboBox_T1.Text), 
                double.Parse(ComboBox_T2.Text), 
                double.Parse(ComboBox_R1.Text), 
                double.Parse(ComboBox_R2.Text),
                CheckBox_CenterLine.IsChecked.Value
                );
        }

        #endregion

        #region イベント
        private void CheckBox_CenterLine_Click(object sender, RoutedEventArgs e)
        {
            SetImageSource();
        }

        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns early when nothing is selected, so the boxes keep their texts.
            if (ComboBox_Name.SelectedValue == null) return;

            StandardName = $"{ComboBox_Name.SelectedValue}";
            ClearAllComboBoxIsInputComboBox();

            // The first entry whose Name equals the selected string wins when names repeat. The
            // texts below are current-culture strings, which GetSteelParameter parses back.
            SelectData = DataList.Where(item => item.Name.Equals(ComboBox_Name.SelectedValue)).FirstOrDefault();

            ComboBox_H.Text = $"{SelectData.H}";
            ComboBox_B.Text = $"{SelectData.B}";
            ComboBox_T1.Text = $"{SelectData.T1}";
            ComboBox_T2.Text = $"{SelectData.T2}";
            ComboBox_R1.Text = $"{SelectData.R1}";
            ComboBox_R2.Text = $"{SelectData.R2}";

        }
        #endregion
    }
}
