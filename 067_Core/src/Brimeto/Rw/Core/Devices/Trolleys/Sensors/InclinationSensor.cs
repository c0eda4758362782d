/*
 * Converts raw integer readings to angles and back by piecewise linear interpolation in a
 * correction table, then subtracts the result from an offset. FromRaw searches the rows by reading
 * and ToRaw by angle. The interpolation is meaningful only when the rows ascend in the searched
 * column. Inputs outside the table's range are clamped to the first or last row.
 */
using System;
using System.Globalization;
using System.Linq;
using Brimeto.Rw.Core.Units;

namespace Brimeto.Rw.Core.Devices.Trolleys.Sensors
{
  public class InclinationSensor : ISensor<int, Angle>
  {
    private InclinationCorrectionTable table;
    private Angle offset;

    public InclinationSensor(InclinationCorrectionTable correctionTable, Angle offset)
    {
      Table = correctionTable;
      Offset = offset;
    }

    public InclinationCorrectionTable Table
    {
      get => table;
      set => table = value;
    }

    public Angle Offset
    {
      get => offset;
      set => offset = value;
    }

    public Angle FromRaw(int rawValue)
    {
      Angle angle1;
      // An undefined offset or a missing table throws. An empty table leaves index at -1, and
      // Last() then throws.
      if (Offset.IsUndefined || Table == null)
        throw new MissingMemberException();
      int index = -1;
      // Finds the first row whose reading is at or above the raw value.
      for (int i = 0; i < Table.Count; ++i)
      {
        if ((double) rawValue <= Table[i].Value)
        {
          index = i;
          break;
        }
      }
      // A raw value at or below the first reading clamps to the first angle, and one above every
      // reading clamps to the last angle.
      if (index == 0)
        return Offset - Table.First().Angle;
      if (index < 0)
        return Offset - Table.Last().Angle;
      // Example: rows (0, 0°) and (1000, 2°) with raw 250 give index 1, fraction 0.25 and 0.5°, so
      // the result is Offset − 0.5°.
      double rawDelta = (double) rawValue - Table[index - 1].Value;
      double valueRange = Table[index].Value - Table[index - 1].Value;
      double fraction = rawDelta / valueRange;
      angle1 = Table[index - 1].Angle;
      double deg = angle1.Deg;
      angle1 = Table[index].Angle;
      double upperDeg = angle1.Deg;
      angle1 = Table[index - 1].Angle;
      double degRange = upperDeg - angle1.Deg;
      Angle angle2 = Angle.FromDeg(deg + fraction * degRange);
      return Offset - angle2;
    }

    public int ToRaw(Angle value)
    {
      Angle angle1;
      if (Offset.IsUndefined || Table == null)
        throw new MissingMemberException();
      int index = -1;
      // Undoes FromRaw's final subtraction before the table is searched by angle.
      angle1 = Offset - value;
      for (int i = 0; i < Table.Count; ++i)
      {
        if (angle1 <= Table[i].Angle)
        {
          index = i;
          break;
        }
      }
      if (index == 0)
        return (int) Math.Round(Table[0].Value);
      if (index < 0)
        return (int) Math.Round(Table[Table.Count - 1].Value);
      // Example: with Offset 0°, value −0.5° becomes 0.5°. With the rows above, index is 1 and
      // fraction 0.25, giving raw 250.
      Angle angle2 = angle1 - Table[index - 1].Angle;
      angle1 = Table[index].Angle - Table[index - 1].Angle;
      double fraction = angle2.Deg / angle1.Deg;
      double rawValue = Table[index - 1].Value + fraction * (Table[index].Value - Table[index - 1].Value);
      return (int) Math.Round(rawValue);
    }

    public override string ToString()
    {
      NumberFormatInfo invariantInfo = NumberFormatInfo.InvariantInfo;
      // Shows the offset in radians, the row count and at most the first three rows.
      return string.Format(invariantInfo, LocalizedStrings.GetString(2190), Offset.Rad, Table.Count, string.Join(LocalizedStrings.GetString(2276), Table.Take(3).Select(a => string.Format(invariantInfo, LocalizedStrings.GetString(2279), a.Value, a.Angle.Deg)).ToArray()));
    }
  }
}
