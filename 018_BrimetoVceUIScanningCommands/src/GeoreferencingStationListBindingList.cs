using System;
using System.Collections.Generic;
using System.ComponentModel;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Vce.UI.ScanningCommands
{
  /// <summary>
  /// Sub class of the binding list for points. It allows the use of the binding list methods for
  /// storage, but provides sorting capabilities as well
  /// </summary>
  internal class GeoreferencingStationListBindingList : BindingList<GeoreferencingStationInfo>
  {
    private ListSortDirection mSortDirection;
    private bool mIsSorted = false;
    private PropertyDescriptor mSortProperty;

    /// <summary>
    /// return true if the station id already exists in the list of stations
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool Contains(UInt32 id)
    {
      foreach (GeoreferencingStationInfo osr in this)
      {
        if (osr.GetSerialNumber() == id)
          return true;
      }
      return false;
    }

    //  Override the is sorted behavior - all items should be sorted.
    protected override bool IsSortedCore { get { return mIsSorted; } }


    //  Override the sort direction
    protected override ListSortDirection SortDirectionCore { get { return mSortDirection; } }


    //  Override the sort property
    protected override PropertyDescriptor SortPropertyCore { get { return mSortProperty; } }


    /// <summary>
    /// Sort all items in ascending order of station name.
    /// </summary>
    public void Sort()
    {
      ApplySortCore(null, ListSortDirection.Ascending);  
    }


    /// <summary>
    /// Called when list has sorted directive. Sort all items during this call.
    /// </summary>
    /// <param name="prop"></param>
    /// <param name="direction"></param>
    protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
    {
      mSortProperty = prop ?? null;
      mSortDirection = direction;

      List<GeoreferencingStationInfo> items = Items as List<GeoreferencingStationInfo>;
      if (items != null)
      {
        items.Sort(CompareItems);
        mIsSorted = true;
      }
      else
        mIsSorted = false;

      OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
    }

    //  Sorting is always supported.
    protected override bool SupportsSortingCore { get { return true; } }


    //  Call the base behavior.
    protected override void RemoveSortCore()
    {
      base.RemoveSortCore();
    }

    //   Comparison function
    private int CompareItems(GeoreferencingStationInfo x, GeoreferencingStationInfo y)
    {
      int result = Helpers.CompareId(x.StationName, y.StationName);

      // reverse the result value if the sort direction is Descending.
      if (mSortDirection != ListSortDirection.Ascending)
        return -result;

      return result;
    }
  }
}
