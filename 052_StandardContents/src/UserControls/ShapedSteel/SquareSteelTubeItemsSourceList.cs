/*
 * Groups the value collections for the A, B and T combo boxes of the square tube control. The
 * optional-list constructor either creates three empty collections or takes over the given list's
 * collection instances, so both objects then see the same additions. The three-argument
 * constructor assigns the given collections as they are, null included.
 */
namespace StandardContents.UserControls.ShapedSteel
{
    using System.Collections.ObjectModel;

    public class SquareSteelTubeItemsSourceList
    {
        public ObservableCollection<double> ItemSourceA { get; set; }

        public ObservableCollection<double> ItemSourceB { get; set; }

        public ObservableCollection<double> ItemSourceT { get; set; }

        public SquareSteelTubeItemsSourceList(SquareSteelTubeItemsSourceList list = null)
        {

            if (list == null)
            {
                ItemSourceA = new ObservableCollection<double>();
                ItemSourceB = new ObservableCollection<double>();
                ItemSourceT = new ObservableCollection<double>();
            }
            else
            {
                ItemSourceA = list.ItemSourceA;
                ItemSourceB = list.ItemSourceB;
                ItemSourceT = list.ItemSourceT;
            }
        }

        public SquareSteelTubeItemsSourceList(ObservableCollection<double> A, ObservableCollection<double> B, ObservableCollection<double> T)
        {
            ItemSourceA = A;
            ItemSourceB = B;
            ItemSourceT = T;
        }
    }

}
