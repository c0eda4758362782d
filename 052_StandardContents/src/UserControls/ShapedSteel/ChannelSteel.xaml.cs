/*
 * Defines the channel steel panel, made of a holder for six remembered dimension lists (H, B, T1,
 * T2, R1, R2) and a user control for choosing a catalog entry or typing sizes. Construction casts
 * this type's part of the catalog to ChannelsData, lists every name with no external filter, and
 * binds the six dimension combo boxes to the lists passed in. Choosing a name copies that entry's
 * sizes into the boxes. GetInputedValues then records typed sizes in the shared lists, and
 * GetSteelParameter parses the six texts into a ChannelParameter.
 */
using StandardContents.CreateContents;
using StandardContents.CreateContents.ShapedSteel;
using StandardContents.Data;
using StandardContents.Data.ShapedSteel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace StandardContents.UserControls.ShapedSteel
{
    public class ChannelSteelItemsSourceList
    {
        public ObservableCollection<double> ItemSourceH { get; set; }
        public ObservableCollection<double> ItemSourceB { get; set; }
        public ObservableCollection<double> ItemSourceT1 { get; set; }
        public ObservableCollection<double> ItemSourceT2 { get; set; }
        public ObservableCollection<double> ItemSourceR1 { get; set; }
        public ObservableCollection<double> ItemSourceR2 { get; set; }

        /// <summary>
        /// With null, six empty collections are made; otherwise the other object's collection
        /// references are taken over, so both objects see the same Adds.
        /// </summary>
        public ChannelSteelItemsSourceList(ChannelSteelItemsSourceList list = null)
        {
            if (list == null)
            {
                ItemSourceH = new ObservableCollection<double>();
                ItemSourceB = new ObservableCollection<double>();
                ItemSourceT1 = new ObservableCollection<double>();
                ItemSourceT2 = new ObservableCollection<double>();
                ItemSourceR1 = new ObservableCollection<double>();
                ItemSourceR2 = new ObservableCollection<double>();
            }
            else
            {
                ItemSourceH = list.ItemSourceH;
                ItemSourceB = list.ItemSourceB;
                ItemSourceT1 = list.ItemSourceT1;
                ItemSourceT2 = list.ItemSourceT2;
                ItemSourceR1 = list.ItemSourceR1;
                ItemSourceR2 = list.ItemSourceR2;

            }
        }

        /// <summary>
        /// Keeps the six given collections exactly as passed, null included.
        /// </summary>
        public ChannelSteelItemsSourceList(ObservableCollection<double> H, ObservableCollection<double> B, ObservableCollection<double> T1, ObservableCollection<double> T2, ObservableCollection<double> R1, ObservableCollection<double> R2)
        {
            ItemSourceH = H;
            ItemSourceB = B;
            ItemSourceT1 = T1;
            ItemSourceT2 = T2;
            ItemSourceR1 = R1;
            ItemSourceR2 = R2;
        }



    }
    public partial class ChannelSteel : ShapedSteelUserControl
    {
        /// <summary>
        /// Catalog entries for this type; the as cast stores null for any entry that is not
        /// ChannelsData.
        /// </summary>
        private List<ChannelsData> DataList { get; set; }

        /// <summary>
        /// Catalog entry chosen in ComboBox_Name, which stays null until the first selection.
        /// </summary>
        private ChannelsData SelectData { get; set; }

        private ChannelSteelItemsSourceList ItemSourceList { get; set; }



        public ChannelSteel(ShapedSteelDataList dataList, object itemList = null)
        {
            InitializeComponent();
            SteelMaterialName = "溝形鋼";
            ShapedSteelType = ShapedSteelType.Channel;
            Init(dataList.DataList[ShapedSteelType], itemList);
        }

        private void Init(List<StandardContentsData> dataList, object itemList)
        {



            DataList = new List<ChannelsData>();
            dataList.ForEach(item =>
            {

                DataList.Add((item as ChannelsData));
            });

            // Every name is appended to ItemSource with no external filter and no Clear before
            // adding, unlike the CT panel.
            DataList.ForEach(item =>
            {

                ItemSource.Add(item.Name);
            });
            ComboBox_Name.ItemsSource = ItemSource;

            // The values come in as the itemList constructor argument, and null gives empty
            // dimension lists.
            SetInputedValues(itemList);
            SetIsInputComboBoxEvent();
            ClearAllComboBoxText();
        }


        public override void SetInputedValues(object values)
        {
            try
            {
                // A null values casts to null and yields six empty lists. Another type throws
                // InvalidCastException, which the empty catch swallows. On first use that leaves
                // ItemSourceList unset, so GetInputedValues then returns null.
                ItemSourceList = new ChannelSteelItemsSourceList((ChannelSteelItemsSourceList)values);

                ComboBox_H.ItemsSource = ItemSourceList.ItemSourceH;
                ComboBox_B.ItemsSource = ItemSourceList.ItemSourceB;
                ComboBox_T1.ItemsSource = ItemSourceList.ItemSourceT1;
                ComboBox_T2.ItemsSource = ItemSourceList.ItemSourceT2;
                ComboBox_R1.ItemsSource = ItemSourceList.ItemSourceR1;
                ComboBox_R2.ItemsSource = ItemSourceList.ItemSourceR2;
            }
            catch
            {

            }

        }

        public override InputedValues GetInputedValues()
        {
            // Any exception returns null. SelectData is null until a catalog entry is picked; NaN
            // then stands for the missing catalog value.
            try
            {
                ComboBoxTextCheckAndAdd(ComboBox_H.IsInputComboBox, ComboBox_H.Text, SelectData?.H ?? double.NaN, ItemSourceList.ItemSourceH);
                ComboBoxTextCheckAndAdd(ComboBox_B.IsInputComboBox, ComboBox_B.Text, SelectData?.B ?? double.NaN, ItemSourceList.ItemSourceB);
                ComboBoxTextCheckAndAdd(ComboBox_T1.IsInputComboBox, ComboBox_T1.Text, SelectData?.T1 ?? double.NaN, ItemSourceList.ItemSourceT1);
                ComboBoxTextCheckAndAdd(ComboBox_T2.IsInputComboBox, ComboBox_T2.Text, SelectData?.T2 ?? double.NaN, ItemSourceList.ItemSourceT2);
                ComboBoxTextCheckAndAdd(ComboBox_R1.IsInputComboBox, ComboBox_R1.Text, SelectData?.R1 ?? double.NaN, ItemSourceList.ItemSourceR1);
                ComboBoxTextCheckAndAdd(ComboBox_R2.IsInputComboBox, ComboBox_R2.Text, SelectData?.R2 ?? double.NaN, ItemSourceList.ItemSourceR2);
                // The same ItemSourceList instance, not a copy, goes into the result, so the lists
                // it holds are the ones the combo boxes show.
                return new InputedValues(ShapedSteelType, ItemSourceList);
            }
            catch
            {
                return null;
            }

        }

        public override StandardContentsParameter GetSteelParameter()
        {
            var standardsName = "";

            // Typed sizes produce a name from the raw texts, so 150, 75, 6.5, 10, 10 and 5 give
            // 規格外(150x75x6.5x10x10x5). The catalog branch reads SelectData, which only a name
            // selection sets.
            if(IsInput)
            {
                standardsName = $"規格外({ComboBox_H.Text}x{ComboBox_B.Text}x{ComboBox_T1.Text}x{ComboBox_T2.Text}x{ComboBox_R1.Text}x{ComboBox_R2.Text})";
            }
            else
            {
                standardsName = $"{SelectData.StandardsName} - {SelectData.Name}";
            }

            // Parsing is outside any try, so an empty or non-numeric text raises FormatException
            // to the caller. The current culture decides the decimal separator.
            return new ChannelParameter(SteelMaterialName, standardsName,
                double.Parse(ComboBox_H.Text),
                double.Parse(ComboBox_B.Text),
                double.Parse(ComboBox_T1.Text),
                double.Parse(ComboBox_T2.Text),
                double.Parse(ComboBox_R1.Text),
                double.Parse(ComboBox_R2.Text));
        }

        private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no selected value there is nothing to load, and the boxes keep their current
            // text.
            if (ComboBox_Name.SelectedValue is null)
            {
                return;
            }
            StandardName = $"{ComboBox_Name.SelectedValue}";
            ClearAllComboBoxIsInputComboBox();

            // Takes the first entry whose Name equals the selection, so duplicate names resolve to
            // the earliest catalog entry.
            SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));
            // Sizes are written with current-culture formatting, which matches what double.Parse
            // reads back in GetSteelParameter.
            ComboBox_H.Text = $"{SelectData.H}";
            ComboBox_B.Text = $"{SelectData.B}";
            ComboBox_T1.Text = $"{SelectData.T1}";
            ComboBox_T2.Text = $"{SelectData.T2}";
            ComboBox_R1.Text = $"{SelectData.R1}";
            ComboBox_R2.Text = $"{SelectData.R2}";
        }
    }
}
