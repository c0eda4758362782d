namespace Brimeto.Rw.Core.Track
{
   public struct GaugeExtensionDetails
   {
      /// <summary>
      /// Extension to the left (in negative direction)
      /// </summary>
      public readonly double Left;

      /// <summary>
      /// Measured gauge within the rail center paths.
      /// </summary>
      public readonly double GaugeWithoutExtension;

      /// <summary>
      /// Gauge extension to the right (in positive direction).
      /// </summary>
      public readonly double Right;

      public GaugeExtensionDetails(double extensionLeft, double gaugeWithoutExtension, double extensionRight)
      {
         Left = extensionLeft;
         GaugeWithoutExtension = gaugeWithoutExtension;
         Right = extensionRight;
      }

      /// <summary>
      /// Gets a value indicating whether both extensions of this instance are equal to zero.
      /// </summary>
      public bool IsZero => Left.Equals(0.0) && Right.Equals(0.0);
   }
}
