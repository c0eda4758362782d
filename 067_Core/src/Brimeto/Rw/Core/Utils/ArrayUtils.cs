namespace Brimeto.Rw.Core.Utils
{
  public static class ArrayUtils
  {
    /// <summary>
    /// Adds offset to every element, in place.
    /// </summary>
    public static void AddOffset(double[] values, double offset)
    {
      for (int i = 0; i < values.Length; i++)
        values[i] += offset;
    }

    /// <summary>
    /// True where both arrays have the same length and bit-equal elements (NaN equals NaN).
    /// </summary>
    public static bool EqualsExcatly(double[] a, double[] b)
    {
      if (ReferenceEquals(a, b))
        return true;
      if (a == null || b == null || a.Length != b.Length)
        return false;
      for (int i = 0; i < a.Length; i++)
      {
        if (!a[i].Equals(b[i]))
          return false;
      }
      return true;
    }
  }
}
