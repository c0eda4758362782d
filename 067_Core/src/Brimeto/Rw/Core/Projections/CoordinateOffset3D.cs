using System.Globalization;
using System.Runtime.Serialization;

namespace Brimeto.Rw.Core.Projections
{
   /// <summary>
   /// An offset from a track point: lateral (to the right), along the station, and in height.
   /// </summary>
   [DataContract(Name = "CoordinateOffset3D", Namespace = "urn:Brimeto.Rw.Core")]
   public struct CoordinateOffset3D
   {
      /// <summary>
      /// Undefined has all three values NaN; IsUndefined is true as soon as any one is NaN.
      /// </summary>
      public static readonly CoordinateOffset3D Undefined = new CoordinateOffset3D(double.NaN, double.NaN, double.NaN);

      /// <summary>
      /// Wire names come from nameof, so renaming a field changes the serialized contract.
      /// </summary>
      [DataMember(IsRequired = true, Order = 0, Name = nameof(Lateral))]
      public readonly double Lateral;

      [DataMember(IsRequired = true, Order = 1, Name = nameof(Station))]
      public readonly double Station;

      [DataMember(IsRequired = true, Order = 2, Name = nameof(Height))]
      public readonly double Height;

      public CoordinateOffset3D(double lateral, double station, double height)
      {
         Lateral = lateral;
         Station = station;
         Height = height;
      }

      public bool IsUndefined => double.IsNaN(Lateral) || double.IsNaN(Station) || double.IsNaN(Height);

      public override string ToString()
      {
         // Invariant culture with three decimals gives, for example, "L:1.500;S:0.000;H:-0.250".
         return string.Format(CultureInfo.InvariantCulture, "L:{0:F3};S:{1:F3};H:{2:F3}", Lateral, Station, Height);
      }
   }
}
