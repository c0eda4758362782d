/*
 * Defines the CT section steel panel, made of a holder for five remembered dimension lists (H, B,
 * T1, T2, R) and a user control where the user picks a catalog entry or types sizes. On
 * construction the control casts its part of the shared catalog to CTSteelData, fills the name
 * combo box filtered by the external flag, binds the dimension combo boxes to the lists passed in,
 * and shows the drawing. Picking a name sets SelectData and copies its sizes into the boxes.
 * GetInputedValues records typed sizes in the shared lists, and GetSteelParameter parses the box
 * texts into a CTSteelParameter.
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
using System.Windows.Media.Imaging;

namespace StandardContents.UserControls.ShapedSteel;

public class CTSteelItemsSourceList
{
    public ObservableCollection<double> ItemSourceH { get; set; }
    public ObservableCollection<double> ItemSourceB { get; set; }
    public ObservableCollection<double> ItemSourceT1 { get; set; }
    public ObservableCollection<double> ItemSourceT2 { get; set; }
    public ObservableCollection<double> ItemSourceR { get; set; }

    /// <summary>
    /// A null list gives five new empty collections; a non-null one hands over its collection
    /// references, so later additions reach the caller's object too.
    /// </summary>
    public CTSteelItemsSourceList(CTSteelItemsSourceList list = null)
    {
        if (list == null)
        {
            ItemSourceH = new ObservableCollection<double>();
            ItemSourceB = new ObservableCollection<double>();
            ItemSourceT1 = new ObservableCollection<double>();
            ItemSourceT2 = new ObservableCollection<double>();
            ItemSourceR = new ObservableCollection<double>();
        }
        else
        {
            ItemSourceH = list.ItemSourceH;
            ItemSourceB = list.ItemSourceB;
            ItemSourceT1 = list.ItemSourceT1;
            ItemSourceT2 = list.ItemSourceT2;
            ItemSourceR = list.ItemSourceR;

        }
    }

    public CTSteelItemsSourceList(ObservableCollection<double> H, ObservableCollection<double> B, ObservableCollection<double> T1, ObservableCollection<double> T2, ObservableCollection<double> R)
    {
        ItemSourceH = H;
        ItemSourceB = B;
        ItemSourceT1 = T1;
        ItemSourceT2 = T2;
        ItemSourceR = R;
    }
}
public partial class CTSteel : ShapedSteelUserControl
{
    /// <summary>
    /// Every catalog entry for this type, internal and external alike; the external filter is
    /// applied only to ItemSource.
    /// </summary>
    private List<CTSteelData> DataList { get; set; }

    private CTSteelData SelectData { get; set; }

    private CTSteelItemsSourceList ItemSourceList { get; set; }

    public CTSteel(ShapedSteelDataList dataList, object itemList = null, bool external = false)
    {
        InitializeComponent();
        SteelMaterialName = "CT形鋼";
        ShapedSteelType = ShapedSteelType.CTSteel;
        Init(dataList.DataList[ShapedSteelType], itemList, external);
    }


    private void Init(List<StandardContentsData> dataList, object itemList, bool external = false)
    {
        CheckBox_Outside.IsChecked = external;

        DataList = new List<CTSteelData>();
        dataList.ForEach(item =>
        {
            // The as cast stores null for any entry that is not CTSteelData.
            DataList.Add((item as CTSteelData));
        });

        SetComboBoxNameItemSource(external);

        ComboBox_Name.ItemsSource = ItemSource;


        SetInputedValues(itemList);
        SetIsInputComboBoxEvent();
        ClearAllComboBoxText();
        SetImageSource();

    }

    private void SetComboBoxNameItemSource(bool external)
    {
        // ItemSource is cleared first because this runs again on every Outside click. Only names
        // whose IsExternal equals the flag are kept, so with external false every external entry
        // is left out.
        ItemSource.Clear();

        DataList.Where(item => item.IsExternal == external).ToList().ForEach(item =>
        {
            ItemSource.Add(item.Name);
        });
    }
    private void SetImageSource()
    {
        
        // IsChecked.Value assumes the check box is not in the indeterminate null state. Checked
        // shows CTSteelCL.jpg and unchecked shows CTSteel.jpg, both loaded by relative URI.
        Image_CTSteel.Source = (CheckBox_CenterLine.IsChecked.Value) ? new BitmapImage(new Uri("Images/CTSteelCL.jpg", UriKind.Relative)) : new BitmapImage(new Uri("Images/CTSteel.jpg", UriKind.Relative));
    }

    public override void SetInputedValues(object values)
    {
        try
        {
            // A null values casts to null and yields five empty lists. A value of another type
            // throws InvalidCastException, which the empty catch swallows, leaving ItemSourceList
            // and the combo box sources as they were.
            ItemSourceList = new CTSteelItemsSourceList((CTSteelItemsSourceList)values);


            ComboBox_H.ItemsSource = ItemSourceList.ItemSourceH;
            ComboBox_B.ItemsSource = ItemSourceList.ItemSourceB;
            ComboBox_T1.ItemsSource = ItemSourceList.ItemSourceT1;
            ComboBox_T2.ItemsSource = ItemSourceList.ItemSourceT2;
            ComboBox_R.ItemsSource = ItemSourceList.ItemSourceR;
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
            ComboBoxTextCheckAndAdd(ComboBox_R.IsInputComboBox, ComboBox_R.Text, SelectData?.R ?? double.NaN, ItemSourceList.ItemSourceR);
            // The returned InputedValues carries the same ItemSourceList instance, not a copy.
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

        // For typed sizes the name is built from the raw texts, so 100, 200, 5.5, 8 and 10 give
        // 規格外(100x200x5.5x8x10). The catalog branch reads SelectData, so it needs a name to have
        // been picked.
        if (IsInput)
        {
            standardsName = $"規格外({ComboBox_H.Text}x{ComboBox_B.Text}x{ComboBox_T1.Text}x{ComboBox_T2.Text}x{ComboBox_R.Text})";
        }
        else
        {
           standardsName = $"{SelectData.StandardsName} - {SelectData.Name}";
        }

        // There is no try here, so double.Parse throws FormatException to the caller on empty or
        // non-numeric text and parses with the current culture. The last argument passes the
        // center line setting.
        return new CTSteelParameter(SteelMaterialName, standardsName,
                double.Parse(ComboBox_H.Text),
                double.Parse(ComboBox_B.Text),
                double.Parse(ComboBox_T1.Text),
                double.Parse(ComboBox_T2.Text),
                double.Parse(ComboBox_R.Text),
                CheckBox_CenterLine.IsChecked.Value
        );
    }

    private void CheckBox_CenterLine_Click(object sender, RoutedEventArgs e)
    {
        SetImageSource();
    }

    private void CheckBox_Outside_Click(object sender, RoutedEventArgs e)
    {
        SetComboBoxNameItemSource(CheckBox_Outside.IsChecked.Value);
    }

    private void ComboBox_Name_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (ComboBox_Name.SelectedValue is null)
        {
            return;
        }
        StandardName = $"{ComboBox_Name.SelectedValue}";
        ClearAllComboBoxIsInputComboBox();

        // Searches the full DataList, not just the filtered names, and takes the first entry whose
        // Name equals the selection, so duplicate names resolve to the earliest entry.
        SelectData = DataList.FirstOrDefault(item => item.Name.Equals(ComboBox_Name.SelectedValue));
        ComboBox_H.Text = $"{SelectData.H}";
        ComboBox_B.Text = $"{SelectData.B}";
        ComboBox_T1.Text = $"{SelectData.T1}";
        ComboBox_T2.Text = $"{SelectData.T2}";
        ComboBox_R.Text = $"{SelectData.R}";

   
    }
}
