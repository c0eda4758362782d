/*
 * A WPF user control for choosing a square or rectangular steel tube, either by a standard entry
 * name or by A, B and T values in combo boxes. The constructor takes this type's entries from the
 * shared data list and filters the names by shape. It also binds the A, B and T boxes to a value
 * list that may come from an earlier use, then sets the preview image. Picking a name copies that
 * entry's dimensions into the boxes. GetInputedValues hands the box texts to the base helper and
 * returns the value lists, and GetSteelParameter parses the texts into a parameter object.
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
    /// SquareSteelTube.xaml の相互作用ロジック
    /// </summary>
    public partial class SquareSteelTube : ShapedSteelUserControl
    {
        #region プロパティ
        /// <summary>
        /// Entries of this steel type cast from the shared data; SelectData is the entry last
        /// picked in ComboBox_Name and stays null until a pick is made.
        /// </summary>
        private List<SquareSteelTubeData> DataList { get; set; }
        private SquareSteelTubeData SelectData { get; set; }
        #endregion

        #region プロパティ(SquareSteelTubeItemsSourceListで固有のプロパティ)
        /// <summary>
        /// Holds the A, B and T value collections bound to the combo boxes; GetInputedValues
        /// returns it so a later instance can be given the same collections.
        /// </summary>
        private SquareSteelTubeItemsSourceList ItemSourceList { get; set; }
        #endregion


        #region コンストラクタ
        public SquareSteelTube(ShapedSteelDataList dataList, object itemList = null, bool square = true)
        {
            InitializeComponent();
            SteelMaterialName = "角形鋼管";
            ShapedSteelType = ShapedSteelType.SquareSteelTube;

            Init(dataList.DataList[ShapedSteelType], itemList, square);
        }

        private void Init(List<StandardContentsData> dataList, object itemList, bool square = true)
        {
            DataList = new List<SquareSteelTubeData>();
            // The as-cast yields null for any entry that is not SquareSteelTubeData, and that null
            // is still added.
            dataList.ForEach(item => DataList.Add(item as SquareSteelTubeData));
            DataList.ForEach(item => ItemSource.Add(item.Name));

            // Replaces the name list with only entries whose IsSquare equals square, so the combo
            // box starts filtered by shape.
            SetComboBoxNameItemSource(square);
            ComboBox_Name.ItemsSource = ItemSource;

            // itemList may carry value lists from an earlier use of this control; null starts with
            // empty lists.
            SetInputedValues(itemList);
            SetIsInputComboBoxEvent();

            ClearAllComboBoxText();
            SetImageSource();

            // If this changes the check state, RadioButton_Square_Checked runs and refilters the
            // names to square entries whatever square was passed.
            RadioButton_Square.IsChecked = true;
        }

        private void SetComboBoxNameItemSource(bool square)
        {
            // Clears and refills the same ItemSource instance instead of assigning a new one, so
            // ComboBox_Name stays bound to it.
            ItemSource.Clear();
            DataList.Where(item => item.IsSquare == square).ToList()
                .ForEach(item => ItemSource.Add(item.Name));
        }

        /// <summary>
        /// Picks one of four images from the shape radio buttons and the center-line box; if
        /// neither radio button is checked the image is left unchanged.
        /// </summary>
        private void SetImageSource()
        {
            if (RadioButton_Square.IsChecked.Value)
            {
                Image_Steel.Source = CheckBox_CenterLine.IsChecked.Value ?
                    new BitmapImage(new Uri("Images/SquareSteelTubeCL.jpg", UriKind.Relative)) :
                    new BitmapImage(new Uri("Images/SquareSteelTube.jpg", UriKind.Relative));
            }
            if (RadioButton_Rectangel.IsChecked.Value)
            {
                Image_Steel.Source = CheckBox_CenterLine.IsChecked.Value ?
                    new BitmapImage(new Uri("Images/SquareSteelTubeRectCL.jpg", UriKind.Relative)) :
                    new BitmapImage(new Uri("Images/SquareSteelTubeRect.jpg", UriKind.Relative));
            }
        }
        #endregion

        #region メソッド(委譲及びOverride)
        public override void SetInputedValues(object values)
        {
            try
            {
                // A null values casts to null and gets fresh empty lists, and a
                // SquareSteelTubeItemsSourceList has its collections shared rather than copied.
                // Any other type fails the cast, the exception is swallowed, and ItemSourceList
                // keeps its previous value.
                ItemSourceList = new SquareSteelTubeItemsSourceList((SquareSteelTubeItemsSourceList)values);
                ComboBox_A.ItemsSource = ItemSourceList.ItemSourceA;
                ComboBox_B.ItemsSource = ItemSourceList.ItemSourceB;
                ComboBox_T.ItemsSource = ItemSourceList.ItemSourceT;
            }
            catch { }
        }

        /// <summary>
        /// Returns null whenever anything throws. While no standard size has been picked,
        /// SelectData is null and NaN stands for the missing standard value.
        /// </summary>
        public override InputedValues GetInputedValues()
        {
            try
            {
                // Each dimension's input flag, box text, picked standard value and shared list go
                // to the base helper together. If ItemSourceList is still null, the resulting
                // exception lands in the catch and null is returned.
                ComboBoxTextCheckAndAdd(ComboBox_A.IsInputComboBox, ComboBox_A.Text, SelectData?.A ?? double.NaN, ItemSourceList.ItemSourceA);
                ComboBoxTextCheckAndAdd(ComboBox_B.IsInputComboBox, ComboBox_B.Text, SelectData?.B ?? double.NaN, ItemSourceList.ItemSourceB);
                ComboBoxTextCheckAndAdd(ComboBox_T.IsInputComboBox, ComboBox_T.Text, SelectData?.T ?? double.NaN, ItemSourceList.ItemSourceT);
                return new InputedValues(ShapedSteelType, ItemSourceList);
            }
            catch { return null; }
        }

        /// <summary>
        /// Parses the three box texts with double.Parse using the current culture; non-numeric text
        /// throws out of this method because nothing here catches it.
        /// </summary>
        public override StandardContentsParameter GetSteelParameter()
        {
            string name = "";
            // With IsInput false the name is StandardsName + " - " + Name; otherwise the raw texts
            // are joined, e.g. A=100, B=50, T=3.2 gives 規格外(100x50x3.2).
            if (!IsInput)
                name = SelectData.StandardsName + " - " + SelectData.Name;
            else
                name = $"規格外({ComboBox_A.Text}x{ComboBox_B.Text}x{ComboBox_T.Text})";
            return new SquareSteelTubeParameter(
                SteelMaterialName,
                name,
                double.Parse(ComboBox_A.Text),
                double.Parse(ComboBox_B.Text),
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

        /// <summary>
        /// Switching shape updates the image and narrows the name list to entries with the matching
        /// IsSquare flag.
        /// </summary>
        private void RadioButton_Square_Checked(object sender, RoutedEventArgs e)
        {
            SetImageSource();
            SetComboBoxNameItemSource(true);
        }

        private void RadioButton_Rectangel_Checked(object sender, RoutedEventArgs e)
        {
            SetImageSource();
            SetComboBoxNameItemSource(false);
        }


        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns early when nothing is selected, so SelectData keeps its last value.
            if (ComboBox_Name.SelectedValue == null) return;

            StandardName = $"{ComboBox_Name.SelectedValue}";
            ClearAllComboBoxIsInputComboBox();

            // Names are compared as strings with SelectedValue, and with duplicate names the first
            // entry wins. The texts below are formatted in the current culture, which double.Parse
            // also uses in GetSteelParameter.
            SelectData = DataList.Where(item => item.Name.Equals(ComboBox_Name.SelectedValue)).FirstOrDefault();

            ComboBox_A.Text = $"{SelectData.A}";
            ComboBox_B.Text = $"{SelectData.B}";
            ComboBox_T.Text = $"{SelectData.T}";
        }
        #endregion
    }
}
