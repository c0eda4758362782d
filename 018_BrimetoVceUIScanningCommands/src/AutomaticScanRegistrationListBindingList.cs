/*
 * Provides two BindingList types that back the station list and the group list. Each adds a lookup
 * by identity and an in-place sort by station name. Sort, or a sort asked for by a bound control
 * through ApplySortCore, orders the wrapped List with Helpers.CompareId, reverses it for
 * descending order, then raises a Reset so bound controls redraw. The property descriptor is
 * stored but the comparers never read it, so any column sort orders by station name. Contains does
 * a linear scan, by serial number in the first type and by registration-set Guid in the second.
 */
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Point;
using System.ComponentModel;
using System;

namespace Brimeto.Vce.UI.ScanningCommands
{
    // This class extends the standard BindingList<T> class with 
    // the following additional features:
    //   sortability
    //   raising ListChanged events
    // http://www.developerfusion.com/code/4781/using-bindinglistt-and-list-objects-with-preferences/
    class AutomaticScanRegistrationListBindingList : BindingList<AutomaticScanRegistrationStationInfo>
    {
        /// <summary>
        /// These fields back the IsSortedCore, SortDirectionCore and SortPropertyCore overrides
        /// that BindingList reports to bound controls.
        /// </summary>
        private ListSortDirection m_SortDirection;
        private PropertyDescriptor m_SortProperty;
        private bool m_sorted;
        #region "Find"

        /// <summary>
        /// Stops at the first item with this serial number and returns false for an empty list.
        /// </summary>
        public bool Contains(uint aSerialNumber)
        {
            foreach (AutomaticScanRegistrationStationInfo currentAutomaticScanRegistrationListItem in this)
            {
                if (currentAutomaticScanRegistrationListItem.GetSerialNumber() == aSerialNumber)
                    return true;
            }
            return false;
        }

        #endregion //"Find"

        #region "Sorting"

        protected override bool IsSortedCore
        {
            get
            {
                return m_sorted;
            }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get
            {
                return m_SortDirection;
            }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                return m_SortProperty;
            }
        }

        /// <summary>
        /// Sorts ascending by station name with no property descriptor.
        /// </summary>
        public void Sort()
        {
            ApplySortCore(null, ListSortDirection.Ascending);
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<AutomaticScanRegistrationStationInfo> items;
            m_SortProperty = prop;
            if (this.Items == null) return;
            // An in-place sort works only when the wrapped Items is a List of this item type.
            // Otherwise IsSortedCore reports false, but the Reset event is still raised.
            items = this.Items as List<AutomaticScanRegistrationStationInfo>;
            if (items != null)
            {
                m_SortDirection = direction;
                items.Sort(CompareStations);
                m_sorted = true;
            }
            else
                m_sorted = false;

            // A Reset with index -1 tells bound controls that the whole list may have changed
            // order.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        protected override bool SupportsSortingCore
        {
            get
            {
                return true;
            }
        }
        protected override void RemoveSortCore()
        {
            base.RemoveSortCore();
        }

        /// <summary>
        /// The result is negated for descending order: if CompareId gives 1, descending returns -1,
        /// so item1 is placed before item2.
        /// </summary>
        private int CompareStations(AutomaticScanRegistrationStationInfo item1, AutomaticScanRegistrationStationInfo item2)
        {
            int comp = Helpers.CompareId(item1.StationName, item2.StationName);
            if (m_SortDirection == ListSortDirection.Ascending) return comp;
            else return -comp;
        }

        #endregion //"Sorting"
    }
    // This class extends the standard BindingList<T> class with 
    // the following additional features:
    //   sortability
    //   raising ListChanged events
    // http://www.developerfusion.com/code/4781/using-bindinglistt-and-list-objects-with-preferences/
    class AutomaticScanRegistrationMovingListBindingList : BindingList<GroupInfo>
    {
        private ListSortDirection m_SortDirection;
        private PropertyDescriptor m_SortProperty;
        private bool m_sorted;
        #region "Find"

        /// <summary>
        /// Compares each group's Guid from GetRegistrationSet. It returns at the first match and
        /// returns false when the list is empty.
        /// </summary>
        public bool Contains(Guid aRegistrationSet)
        {
            foreach (GroupInfo currentGroupInfo in this)
            {
                if (currentGroupInfo.GetRegistrationSet() == aRegistrationSet)
                    return true;
            }
            return false;
        }

        #endregion //"Find"

        #region "Sorting"

        protected override bool IsSortedCore
        {
            get
            {
                return m_sorted;
            }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get
            {
                return m_SortDirection;
            }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                return m_SortProperty;
            }
        }

        public void Sort()
        {
            ApplySortCore(null, ListSortDirection.Ascending);
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<GroupInfo> items;
            m_SortProperty = prop;
            if (this.Items == null) return;
            // Like the station list, sorting in place needs the wrapped Items to be a List of
            // GroupInfo, and a Reset is raised either way.
            items = this.Items as List<GroupInfo>;
            if (items != null)
            {
                m_SortDirection = direction;
                items.Sort(CompareStations);
                m_sorted = true;
            }
            else
                m_sorted = false;

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        protected override bool SupportsSortingCore
        {
            get
            {
                return true;
            }
        }
        protected override void RemoveSortCore()
        {
            base.RemoveSortCore();
        }

        /// <summary>
        /// Despite its name, this compares the GroupInfo.StationName values and negates the result
        /// for descending order.
        /// </summary>
        private int CompareStations(GroupInfo item1, GroupInfo item2)
        {
            int comp = Helpers.CompareId(item1.StationName, item2.StationName);
            if (m_SortDirection == ListSortDirection.Ascending) return comp;
            else return -comp;
        }

        #endregion //"Sorting"
    }
}
