/*
 * Gives hash codes for strings, DateTime and DateTimeOffset that are computed only from their
 * content, so equal values hash alike in every run.
 */
using System;
namespace Brimeto.Rw.Core
{
  public static class PersistentHashCodeExtensions
  {
    public static int GetPersistentHashCode(this string str)
    {
      if (str == null)
        return 0;
      int evenHash = 5381;
      int oddHash = evenHash;
      for (int index = 0; index < str.Length && (int) str[index] != 0; index += 2)
      {
        // + binds tighter than ^, so each step is hash*33 xor char. Even and odd indexes feed
        // separate hashes, and a NUL char ends the scan.
        evenHash = (evenHash << 5) + evenHash ^ (int) str[index];
        if (index == str.Length - 1 || (int) str[index + 1] == 0)
          break;
        oddHash = (oddHash << 5) + oddHash ^ (int) str[index + 1];
      }
      return evenHash + oddHash * 1566083941;
    }

    public static int GetPersistentHashCode(this DateTime dt)
    {
      long ticks = dt.Ticks;
      return (int) ticks ^ (int) (ticks >> 32);
    }

    public static int GetPersistentHashCode(this DateTimeOffset dt)
    {
      // UtcTicks makes one instant hash alike under any offset.
      long utcTicks = dt.UtcTicks;
      return (int) utcTicks ^ (int) (utcTicks >> 32);
    }
  }
}
