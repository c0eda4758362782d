/*
 * Looks up a maximum permitted twist for a station distance in a table of minimum lengths,
 * interpolating linearly between neighbouring rows. ItalyTwist only turns two stations into a
 * difference and forwards it to the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Rw.Core.Track
{
   /// <summary>
   /// Simplified twist calculation, derived from the way it is standardized in Italy.
   /// </summary>
   public class ItalyTwist
   {
      private readonly TwistTable table;

      /// <summary>
      /// Initializes a new instance of the <see cref="ItalyTwist"/> class.
      /// </summary>
      public ItalyTwist(TwistTable table)
      {
         this.table = table;
      }

      public double GetTwistQuality(double stationA, double stationB)
      {
         // Order of the stations does not matter because GetMaxTwist takes the absolute length.
         return GetTwistQuality(stationB - stationA);
      }

      /// <returns>The maximum permitted twist for the given station difference, interpolated from the twist table.</returns>
      public double GetTwistQuality(double deltaStation)
      {
         return table.GetMaxTwist(deltaStation);
      }

      public class TwistTable
      {
         private readonly Dictionary<double, double> lines;

         public TwistTable()
         {
            lines = new Dictionary<double, double>();
         }

         public void AddLine(double minLength, double maxTwist)
         {
            // A repeated minLength throws, as Dictionary.Add does for duplicate keys.
            lines.Add(minLength, maxTwist);
         }

         public double GetMaxTwist(double length)
         {
            length = Math.Abs(length);

            // Rows are sorted by minimum length and paired with their position so neighbours can
            // be found by index.
            var orderedLines = lines.OrderBy(a => a.Key)
                  .Select((a, i) => new { i, a });

            // The last row whose key does not exceed the length is the lower bound; a length below
            // the smallest key has no such row and Last throws.
            var index = orderedLines.Where(a => a.a.Key <= length)
                           .Select(a => a.i).Last();

            if (index >= lines.Count)
               throw new ArgumentException();

            var lowerTwist = orderedLines.Where(a => a.i == index)
                                  .Select(a => a.a)
                                  .First();

            // At or beyond the largest key the last twist is returned unchanged.
            if (index + 1 >= lines.Count)
               return lowerTwist.Value;

            var upperTwist = orderedLines.Where(a => a.i == index + 1)
                                  .Select(a => a.a)
                                  .First();

            double deltaLength = upperTwist.Key - lowerTwist.Key;
            double deltaTwist = upperTwist.Value - lowerTwist.Value;
            double actualDelta = length - Math.Min(lowerTwist.Key, upperTwist.Key);

            // E.g. rows (0, 10) and (5, 20) with length 2.5 give 10 + 2.5/5 * 10 = 15.
            return lowerTwist.Value + (actualDelta / deltaLength) * deltaTwist;
         }
      }
   }
}
