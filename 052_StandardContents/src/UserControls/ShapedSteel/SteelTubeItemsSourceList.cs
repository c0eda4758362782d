/*
 * Holds the D and T value collections for the round tube control's combo boxes. Passing null to
 * the first constructor creates two empty collections, while passing a list reuses its collections
 * by reference, so changes show through both objects.
 */
namespace StandardContents.UserControls.ShapedSteel
{
    using System.Collections.ObjectModel;

    public class SteelTubeItemsSourceList
    {
        public ObservableCollection<double> ItemSourceD { get; set; }

        public ObservableCollection<double> ItemSourceT { get; set; }

        public SteelTubeItemsSourceList(SteelTubeItemsSourceList list = null)
        {

            if (list == null)
            {
                ItemSourceD = new ObservableCollection<double>();
                ItemSourceT = new ObservableCollection<double>();
            }
            else
            {
                ItemSourceD = list.ItemSourceD;
                ItemSourceT = list.ItemSourceT;
            }
        }

        public SteelTubeItemsSourceList(ObservableCollection<double> D, ObservableCollection<double> T)
        {
            ItemSourceD = D;
            ItemSourceT = T;
        }
    }

}
