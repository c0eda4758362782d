/*
 * A WPF user control for choosing a round steel tube, either by a standard entry name or by D and
 * T values in combo boxes. The constructor fills the name list from this type's entries, binds the
 * D and T boxes to a value list that may come from an earlier use, and sets the preview image.
 * Picking a name copies that entry's D and T into the boxes. GetInputedValues passes the texts to
 * the base helper and returns the value lists, and GetSteelParameter parses the texts into a
 * parameter object.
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
    /// SteelTube.xaml の相互作用ロジック
    /// </summary>
    public partial class SteelTube : ShapedSteelUserControl
    {
        #region プロパティ
        /// <summary>
        /// SelectData is the entry last picked by name and stays null until a pick is made.
        /// </summary>
        private List<SteelTubeData> DataList { get; set; }
        private SteelTubeData SelectData { get; set; }
        #endregion

        #region プロパティ(SteelTubeItemsSourceListで固有のプロパティ)
        private SteelTubeItemsSourceList ItemSourceList { get; set; }
        #endregion


        #region コンストラクタ
        public SteelTube(ShapedSteelDataList dataList, object itemList = null)
        {
            InitializeComponent();
            SteelMaterialName = "鋼管";
            ShapedSteelType = ShapedSteelType.SteelTube;

            Init(dataList.DataList[ShapedSteelType], itemList);
        }

        private void Init(List<StandardContentsData> dataList, object itemList)
        {
            DataList = new List<SteelTubeData>();
            // Entries that are not SteelTubeData become null through the as-cast and are still
            // added.
            dataList.ForEach(item => DataList.Add(item as SteelTubeData));
            DataList.ForEach(item => ItemSource.Add(item.Name));
            ComboBox_Name.ItemsSource = ItemSource;

            // itemList may carry value lists from an earlier use; null starts with empty lists.
            SetInputedValues(itemList);
            SetIsInputComboBoxEvent();

            ClearAllComboBoxText();
            SetImageSource();
        }

        private void SetImageSource()
        {
            Image_Steel.Source = CheckBox_CenterLine.IsChecked.Value ?
                new BitmapImage(new Uri("Images/SteelTubeCL.jpg", UriKind.Relative)) :
                new BitmapImage(new Uri("Images/SteelTube.jpg", UriKind.Relative));
        }
        #endregion

        #region メソッド(委譲及びOverride)
        public override void SetInputedValues(object values)
        {
            try
            {
                // A null values gives fresh empty lists, and a SteelTubeItemsSourceList shares its
                // collections. Any other type throws in the cast, the exception is swallowed, and
                // the boxes keep their old binding.
                ItemSourceList = new SteelTubeItemsSourceList((SteelTubeItemsSourceList)values);
                ComboBox_D.ItemsSource = ItemSourceList.ItemSourceD;
                ComboBox_T.ItemsSource = ItemSourceList.ItemSourceT;
            }
            catch { }
        }

        /// <summary>
        /// Returns null on any exception; with no standard size picked yet, NaN stands for its value.
        /// </summary>
        public override InputedValues GetInputedValues()
        {
            try
            {
                // If ItemSourceList was never set, the null access is caught and null is returned.
                ComboBoxTextCheckAndAdd(ComboBox_D.IsInputComboBox, ComboBox_D.Text, SelectData?.D ?? double.NaN, ItemSourceList.ItemSourceD);
                ComboBoxTextCheckAndAdd(ComboBox_T.IsInputComboBox, ComboBox_T.Text, SelectData?.T ?? double.NaN, ItemSourceList.ItemSourceT);
                return new InputedValues(ShapedSteelType, ItemSourceList);
            }
            catch { return null; }
        }

        public override StandardContentsParameter GetSteelParameter()
        {
            string name = "";
            // With IsInput false the name is the standard's name; otherwise it is built from the
            // texts, e.g. D=60.5 and T=3.2 give 規格外(60.5x3.2).
            if (!IsInput)
                name = SelectData.StandardsName + " - " + SelectData.Name;
            else
                name = $"規格外({ComboBox_D.Text}x{ComboBox_T.Text})";
            // double.Parse uses the current culture and throws on non-numeric text, which
            // propagates to the caller.
            return new SteelTubeParameter(
                SteelMaterialName, 
                name,
                double.Parse(ComboBox_D.Text), 
                double.Parse(ComboBox_T.Text),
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

            // The first entry whose Name equals the selected string wins when names repeat.
            SelectData = DataList.Where(item => item.Name.Equals(ComboBox_Name.SelectedValue)).FirstOrDefault();

            ComboBox_D.Text = $"{SelectData.D}";
            ComboBox_T.Text = $"{SelectData.T}";
        }
        #endregion
    }
}
