/*
 * Shows the elevation under the cursor on the active surface, in views that support 2D projection.
 * PropertyChanged decides from the properties dictionary whether an update is needed.
 * ComputeLabeledValues reads the same entry, rebuilds the surface, picks the triangle under the
 * cursor and returns a label with the formatted Z. When the model name marks triangle references,
 * it instead returns four strings describing the picked triangle's edges. Unsupported views,
 * misses and exceptions all yield two empty strings.
 */
using System;
using System.Xml.Serialization;
using Brimeto.Vce;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Material;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Gem.Rasters;
using Brimeto.Vce.Gem.RoadGraphics;
using Brimeto.Vce.Interfaces.GeomServices;
using Brimeto.Vce.Interfaces.SnapIn;


namespace Brimeto.Sdk.UI
{
    public class ElevationComputer : IComputation
   {
      /// <summary>
      /// Interned once per type, so every ItemText call hands back the same string reference.
      /// </summary>
      static readonly string kItemText = string.Intern(ControllerStrings.ElevationComputer_ItemText);
      public string ItemText => kItemText;

      /// <summary>
      /// Key of the active-surface entry; PropertyChanged and ComputeLabeledValues both index the
      /// properties dictionary with it. AddAtom runs once per instance, at construction.
      /// </summary>
      readonly int kModelKey = ComputationManager.AddAtom("ComputationManager.ActiveSurface");

      /// <summary>
      /// A mouse move has occurred since the previous Update. The property specified
      /// by key has changed and might affect the return value of ComputeLabeledValues.
      /// </summary>
      public bool PropertyChanged(System.Collections.IDictionary properties, int atom)
      {
         // The answer depends only on what the active-surface entry holds; a missing entry reads
         // as null, fails both type tests and returns false.
         if ( !(properties[kModelKey] is Brimeto.Vce.Gem.IModel3D ||
             properties[kModelKey] is Brimeto.Vce.Gem.ReferenceFileSurface))
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Position in the list relative to other IComputation objects
      /// </summary>
      public int RelativeOrder
      { get { return 58; } }

      public string[] ComputeLabeledValues(System.Collections.IDictionary properties, Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor sendingView, Brimeto.Vce.Geometry.Point3D viewContainerPosition, Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition coordinateSystemDefinition)
      {
         if (!(sendingView is IViewBase) || (!((IViewBase)sendingView).Supports2DProjection))
         {
            return new string[] { string.Empty, string.Empty };
         }
         if (!(coordinateSystemDefinition is Brimeto.Vce.Core.Components.WorldView.CoordinateDefinition))
         {
            return new string[] { string.Empty, string.Empty };
         }

         // Update the surface for triangles
         bool bMouseLocatedInSurface;
         // All model work sits inside the try, so an exception from construction, picking or the
         // triangle queries clears the active-surface property instead of escaping to the caller.
         try
         {
            Brimeto.Vce.Gem.IModel3D model = properties[kModelKey] as Brimeto.Vce.Gem.IModel3D;
            if (model == null || !model.IsConstructed)
            {
               return new string[] { string.Empty, string.Empty };
            }
            // The surface is rebuilt on every call before picking, so the pick sees the model's
            // current triangles.
            model.ConstructSurface();
            // A name with this prefix skips the material check after picking and switches the
            // output to the edge listing below.
            bMouseLocatedInSurface = model.Name.StartsWith("XRefTriangles");

            // Construct the proper Z value for the view
            Brimeto.Vce.Geometry.Point3D adjustedPos = new Brimeto.Vce.Geometry.Point3D(viewContainerPosition.X, viewContainerPosition.Y);
            // Filled by PickSurface: the edge within the hit triangle, the triangle index, the
            // intersection primitive, and the picked point whose Z becomes the elevation.
            byte edgeNumber;
            int triangleIndex;
            Brimeto.Vce.Geometry.Primitive isectType;

            /*
             * Get the surface elevation from the mouse point
             */
            if (model.PickSurface(viewContainerPosition, out isectType, out triangleIndex, out edgeNumber, out adjustedPos))
            {
               // If the view is located within the surface set the position Z with the correct value
               if (bMouseLocatedInSurface || model.IsTriangleMaterialPresent(triangleIndex))
               {
                  // Restoring the cursor's X and Y keeps only the picked Z, so the reported point
                  // lies exactly under the cursor.
                  adjustedPos.X = viewContainerPosition.X;
                  adjustedPos.Y = viewContainerPosition.Y;
               }
               else
               {
                  return new string[] { string.Empty, string.Empty };
               }
            }
            else
            {
               return new string[] { string.Empty, string.Empty };
            }
            string value;
            if (!bMouseLocatedInSurface)
            {
               // A picked point with no Z gives an empty value next to the label rather than a
               // formatted number.
               value = adjustedPos.Is3D ? ((Brimeto.Vce.Core.Components.WorldView.CoordinateDefinition)coordinateSystemDefinition).FormatElevation(adjustedPos.Z) : "";
               return new string[] { ItemText, value };
            }

            // Insert labled values per edge
            int tris = model.GetTriangleIVertex(triangleIndex, edgeNumber);
            int mtl = model.GetTriangleMaterial(triangleIndex);
            
            string strE = isectType.ToString().Substring(0, 1) + ", Part: " + triangleIndex + ", Edge: " + edgeNumber + ", Tris Index: " + tris + ", Mtl: " + mtl;
            string strV = ", Vert: [";
            string strDV = ", DrapeV: [";
            string strDL = ", DrapeEdge: (";
            bool bDrape = false;
            bool bBreak = false;
            bool bBreakDrape = false;
            // These values are declared outside the loop and passed by ref, so anything a call
            // leaves unset carries over from the previous edge.
            byte drapeVertex = 0;
            int leftCorner = 0;
            byte rightCorner = 0;
            // Visits all three edges starting at the picked one; starting at edge 1 the order is
            // 1, 2, 0. Every value is appended with a leading comma, so three corners a, b, c give
            // ", Vert: [,a,b,c".
            for (int i = 0; i < 3; ++i)
            {
               model.GetTriangleDrapeLine(triangleIndex, edgeNumber, ref bDrape, ref bBreak);
               model.GetTriangleBreakLine(triangleIndex, edgeNumber, ref bBreakDrape, ref bBreak, ref drapeVertex);
               // An edge counts as a drape line when the drape flag is set or the break-line call
               // reports a vertex index below 3; it is written as the first letter, T or F.
               bool isDL = (bDrape == true) ? true : ((drapeVertex < 3 ? true : false));

               strDL += "," + isDL.ToString().Substring(0, 1);
               strDV += "," + model.GetTriangleIVertex(triangleIndex, edgeNumber);

               model.GetTriangleLeftCorner(triangleIndex, edgeNumber, ref leftCorner, ref rightCorner);

               strV += "," + leftCorner;
               ++edgeNumber;
               if (edgeNumber == 3)
               {
                  edgeNumber = 0;
               }
            }

            // This branch returns four strings, while the elevation branch and the failures return
            // two, so callers cannot rely on a fixed length.
            return new string[] { strE, strDL, strDV, strV };
         }
         catch 
         {
            ComputationManager.UnsetSetActiveSurfaceProperty();
            return new string[] { string.Empty, string.Empty };
         }
      }

      /// <summary>
      /// The computer keeps no per-cursor state, so there is nothing to reset when the mouse
      /// leaves.
      /// </summary>
      public void MouseLeft()
      {
      }
   }
}
