/*
 * Holds five observable lists of double values, one each for the A, T, D, R1 and R2 dimensions of
 * a bulb flat, so the lists can be handed from one control instance to another. Either constructor
 * fills all five properties, and the copying one shares the given object's collections rather than
 * duplicating them.
 */
using StandardContents.CreateContents;
using StandardContents.CreateContents.ShapedSteel;
using StandardContents.Data;
using StandardContents.Data.ShapedSteel;
using System.Collections.ObjectModel;
using System.Windows;


namespace StandardContents.UserControls.ShapedSteel;

public class BulbFlatsSteelItemsSourceList
{
    /// <summary>
    /// 寸法 A マーク
    /// </summary>
    public ObservableCollection<double> ItemSourceA { get; set; }

    /// <summary>
    /// 寸法 T　腹板幅
    /// </summary>
    public ObservableCollection<double> ItemSourceT { get; set; }

    /// <summary>
    /// 寸法 D 腹板高さ
    /// </summary>
    public ObservableCollection<double> ItemSourceD { get; set; }

    /// <summary>
    /// 寸法 R1
    /// </summary>
    public ObservableCollection<double> ItemSourceR1 { get; set; }

    /// <summary>
    /// 寸法 R2
    /// </summary>
    public ObservableCollection<double> ItemSourceR2 { get; set; }

    /// <summary>
    /// With null, it starts five empty collections; otherwise it takes over the other object's
    /// collection references, so an Add through either object shows in both.
    /// </summary>
    public BulbFlatsSteelItemsSourceList(BulbFlatsSteelItemsSourceList list = null)
    {
        if (list == null)
        {
            ItemSourceA = new ObservableCollection<double>();
            ItemSourceT = new ObservableCollection<double>();
            ItemSourceD = new ObservableCollection<double>();
            ItemSourceR1 = new ObservableCollection<double>();
            ItemSourceR2 = new ObservableCollection<double>();
        }
        else
        {
            ItemSourceA = list.ItemSourceA;
            ItemSourceT = list.ItemSourceT;
            ItemSourceD = list.ItemSourceD;
            ItemSourceR1 = list.ItemSourceR1;
            ItemSourceR2 = list.ItemSourceR2;
        }
    }

    /// <summary>
    /// Stores the five given collections as they are; a null argument leaves that property null.
    /// </summary>
    public BulbFlatsSteelItemsSourceList(ObservableCollection<double> A, ObservableCollection<double> T, ObservableCollection<double> D, ObservableCollection<double> R1, ObservableCollection<double> R2)
    {
        ItemSourceA = A;
        ItemSourceT = T;
        ItemSourceD = D;
        ItemSourceR1 = R1;
        ItemSourceR2 = R2;
    }
}
