/*
 * Serializable pair of lateral and height offsets; the data contract fixes member names and order.
 */
using System.Globalization;
using System.Runtime.Serialization;

namespace Brimeto.Rw.Core.Track
{
   [DataContract(Name = "CoordinateOffset", Namespace = "urn:Brimeto.Rw.Core")]
   public struct CoordinateOffset
   {
      [DataMember(IsRequired = true, Order = 0, Name = nameof(Lateral))]
      public readonly double Lateral;

      [DataMember(IsRequired = true, Order = 1, Name = nameof(Height))]
      public readonly double Height;

      public CoordinateOffset(double lateral, double height)
      {
         Lateral = lateral;
         Height = height;
      }

      public override string ToString()
      {
         // Invariant culture with three decimals, e.g. (1.5, -0.25) gives "L:1.500;H:-0.250".
         return string.Format(CultureInfo.InvariantCulture, "L:{0:F3};H:{1:F3}", Lateral, Height);
      }
   }
}
