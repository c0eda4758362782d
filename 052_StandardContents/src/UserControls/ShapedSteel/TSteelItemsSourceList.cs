/*
 * Bundles the six value collections, H, B, T1, T2, R1 and R2, bound to the combo boxes of the
 * T-section control. A control gets one in its SetInputedValues and hands it back from
 * GetInputedValues, so the same collections can follow the user into a new control instance.
 */
namespace StandardContents.UserControls.ShapedSteel
{
    using System.Collections.ObjectModel;

    public class TSteelItemsSourceList
    {
        public ObservableCollection<double> ItemSourceH { get; set; }

        public ObservableCollection<double> ItemSourceB { get; set; }

        public ObservableCollection<double> ItemSourceT1 { get; set; }

        public ObservableCollection<double> ItemSourceT2 { get; set; }

        public ObservableCollection<double> ItemSourceR1 { get; set; }

        public ObservableCollection<double> ItemSourceR2 { get; set; }

        public TSteelItemsSourceList(TSteelItemsSourceList list = null)
        {

            // With null, six new empty collections are made. Otherwise the six references are
            // taken from list, so both objects share every collection and an Add through either is
            // seen by both.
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
        /// Assigns the six given collections as they are with no null check, so a null argument
        /// leaves that property null.
        /// </summary>
        public TSteelItemsSourceList(
            ObservableCollection<double> H,
            ObservableCollection<double> B,
            ObservableCollection<double> T1,
            ObservableCollection<double> T2,
            ObservableCollection<double> R1,
            ObservableCollection<double> R2
            )
        {
            ItemSourceH = H;
            ItemSourceB = B;
            ItemSourceT1 = T1;
            ItemSourceT2 = T2;
            ItemSourceR1 = R1;
            ItemSourceR2 = R2;
        }
    }

}
