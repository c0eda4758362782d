/*
 * Checks that every bit of flag is also set in the value, with both compared as unsigned 64-bit
 * numbers.
 */
using System;
namespace Brimeto.Rw.Core
{
  public static class EnumExtensions
  {
    public static bool HasFlag(this Enum thisValue, Enum flag)
    {
      ulong num = Convert.ToUInt64((object) flag);
      return (Convert.ToUInt64((object) thisValue) & num) == num;
    }
  }
}
