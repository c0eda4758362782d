/*
 * Six single-byte fields giving a collector's version numbers, build day and id, in declared
 * order.
 */
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.SSF
{
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
  struct CollectorVersion
  {
    public byte Major;
    public byte Minor;
    public byte Month;
    public byte Day;
    public byte Year;
    public byte Id;
  }
}
