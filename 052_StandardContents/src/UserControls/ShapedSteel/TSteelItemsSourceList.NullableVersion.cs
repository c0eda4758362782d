using System.Collections.ObjectModel;

namespace StandardContents.UserControls.ShapedSteel
{
    /// <summary>
    /// T型構造用 類
    /// </summary>
    public class TSteelItemsSourceList
    { 
        /// <summary>
        /// コンボボックス H ItemsSource
        /// </summary>
        public ObservableCollection<double> ItemSourceH { get; set; }

        /// <summary>
        /// コンボボックス B ItemsSource
        /// </summary>
        public ObservableCollection<double> ItemSourceB { get; set; }

        /// <summary>
        /// コンボボックス T1 TemsSource
        /// </summary>
        public ObservableCollection<double> ItemSourceT1 { get; set; }

        /// <summary>
        /// コンボボックス T2 ItemsSource
        /// </summary>
        public ObservableCollection<double> ItemSourceT2 { get; set; }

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
        public TSteelItemsSourceList(TSteelItemsSourceList? list = null)
        {
            // With no list given, each of the six combo boxes gets its own new empty collection,
            // so no property is null after construction.
            if (list is null)
            {
                ItemSourceH = new ObservableCollection<double>();
                ItemSourceB = new ObservableCollection<double>();
                ItemSourceT1 = new ObservableCollection<double>();
                ItemSourceT2 = new ObservableCollection<double>();
                ItemSourceR1 = new ObservableCollection<double>();
                ItemSourceR2 = new ObservableCollection<double>();
                return;
            }
            // The collections are shared, not copied, so values added through either object show
            // in both.
            ItemSourceH = list.ItemSourceH;
            ItemSourceB = list.ItemSourceB;
            ItemSourceT1 = list.ItemSourceT1;
            ItemSourceT2 = list.ItemSourceT2;
            ItemSourceR1 = list.ItemSourceR1;
            ItemSourceR2 = list.ItemSourceR2;
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="H"></param>
        /// <param name="B"></param>
        /// <param name="T1"></param>
        /// <param name="T2"></param>
        /// <param name="R1"></param>
        /// <param name="R2"></param>
        public TSteelItemsSourceList(ObservableCollection<double> H,
                                     ObservableCollection<double> B,
                                     ObservableCollection<double> T1,
                                     ObservableCollection<double> T2,
                                     ObservableCollection<double> R1,
                                     ObservableCollection<double> R2)
        {
            // Each combo box uses the collection passed for it as it is. The caller still holds
            // the same collections, and later changes on either side show in both.
            ItemSourceH = H;
            ItemSourceB = B;
            ItemSourceT1 = T1;
            ItemSourceT2 = T2;
            ItemSourceR1 = R1;
            ItemSourceR2 = R2;
        }
    }
}
