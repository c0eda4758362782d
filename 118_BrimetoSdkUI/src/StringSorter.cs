using System;
using System.Collections;

namespace Brimeto.Sdk.UI
{
  // A comparer for array sorts that orders strings with the given comparison type,
  // either ascending or descending.
  internal class StringSorter : IComparer
  {
    private StringComparison _sortType;
    private bool mbShortestLengthValid;
    public StringSorter(StringComparison sortType, bool bCompareLength)
    {
      _sortType = sortType;
      mbShortestLengthValid = bCompareLength;
    }
    public int Compare(object a, object b)
    {
      // Multiplying by -1 reverses the comparison result, so a false flag gives a descending order
      // and true gives ascending.
      return (mbShortestLengthValid ? 1 : -1) * string.Compare((string)a, (string)b, _sortType);
    }
  }
}
