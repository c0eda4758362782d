using System.Diagnostics.CodeAnalysis;
using Brimeto.Sdk.Geometry;
using Brimeto.Vce.Geometry;


namespace Brimeto.Sdk.UI
{
   /// <summary>
   /// AllowAnchorPointInput extensions methods.
   /// </summary>
   [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "AnchorPoint", Justification = "AnchorPoint is a defined name")]
   public static class AllowAnchorPointInputExtensions
   {
      /// <summary>
      /// Gets the angle from the specified anchor point to the preceding anchor point.
      /// If the preceding anchor point is undefined, 0.0 is returned.
      /// </summary>
      /// <param name="anchorPointInput">The anchor point input.</param>
      /// <param name="ucs">Transforms the anchor point position components to 
      /// the user coordinate system before calculating the angle in degrees. If null,
      /// the angle is based on the anchor point position components.</param>
      /// <returns>The angle from the current position to the specified
      /// anchor point in radians from -pi to pi.</returns>
      public static double GetAngleFromAnchorPointToPreviousAnchorPoint(
         this IAllowAnchorPointInput anchorPointInput, Matrix4D ucs = null)
      {
         if (anchorPointInput.PreviousAnchorPoint.IsUndefined || anchorPointInput.AnchorPoint == null)
         {
            return 0.0;
         }

         if (ucs == null)
         {
            return System.Math.Atan2(anchorPointInput.PreviousAnchorPoint.Y - anchorPointInput.AnchorPoint.Position.Y,
                                     anchorPointInput.PreviousAnchorPoint.X - anchorPointInput.AnchorPoint.Position.X);
         }
         else
         {
            Point3D ucsPreviousAnchorPoint = ucs.TransformPoint(anchorPointInput.PreviousAnchorPoint);
            Point3D ucsAnchorPoint = ucs.TransformPoint(anchorPointInput.AnchorPoint.Position);
            return System.Math.Atan2(ucsPreviousAnchorPoint.Y - ucsAnchorPoint.Y, ucsPreviousAnchorPoint.X - ucsAnchorPoint.X);
         }
      }
   }
}
