/*
 * Imports one iModel alignment into the project as a profile view, copying its name, reference
 * station and station equations, then building its horizontal geometry; it also has helpers that
 * find or create named project line styles and layers. ImportAlignment2 creates the profile view,
 * links it to parentObject and records it in the alignment's snap-in list, which it later uses to
 * undo the import if horizontal import fails. GetOrCreateLineStyle maps an integer code to a fixed
 * style name and builds a style only when the name lookup returns null. AssignLayer likewise
 * creates a layer by name when missing and moves a view member onto it. All three read and change
 * the shared project containers.
 */
using System;
using System.Collections.Generic;

using Bentley.ECObjects.Instance;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.SurveyCAD;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Components;
using Brimeto.Vce.Interfaces.SnapIn;


namespace Brimeto.Vce.Data.IModel
{
	public partial class IModelImporter : Brimeto.Vce.Data.Interfaces.IImporter
    {
        /// <summary>
        /// Returns false only when ImportHorizontalAlignment fails. A failed geometry build is
        /// logged as an error but still returns true. Exceptions in the stationing and
        /// debugging-layer blocks are swallowed, so those parts can be silently incomplete.
        /// </summary>
        private bool ImportAlignment2(IModelAlignment alignment)
        {
          ProfileView ab = (ProfileView)project.GetMemberContainer(MandatoryContainers.Profiles).Add(typeof (ProfileView));
          // The Contains check stops the same serial number being added twice to the parent's
          // related objects. When parentObject is null, no link is made.
          if (parentObject != null && !((ICollectionOfEntities)parentObject.RelatedObjects).Contains(ab.SerialNumber))
            parentObject.RelatedObjects.Add(ab.SerialNumber);

          // Recording the view in SnapIns is what lets the failure path further down find it and
          // remove it again.
          alignment.SnapIns.Add((ISnapIn) ab);
          HorizontalAlignment horizontalAlignment = ab.HorizontalAlignment;
          {
            // A blank or whitespace-only name falls back to a resource string.
            string stringValue = alignment.instance["Name"].StringValue;
            if (!string.IsNullOrWhiteSpace(stringValue))
              horizontalAlignment.Name = stringValue;
            else
              horizontalAlignment.Name = AssemblyContext.GetResourceString("AssemblyName", true);
          }
          // Stationing is optional; without it, the reference station and station table keep
          // whatever the new horizontal alignment starts with.
          if (alignment.Stationing != null)
          {
            // Any exception here abandons the rest of the stationing import without a message, and
            // equations already appended stay in the table.
            try
            {
              double double1 = alignment.Stationing.instance["ReferenceStation"].DoubleValue;
              horizontalAlignment.ReferenceStation = double1;
              // The parsed StationEquations list takes precedence. The raw
              // StationEquationCollection struct array is read only when that list is empty.
              if (alignment.Stationing.StationEquations.Count > 0)
              {
                foreach (IModelStationEquation modelStationEquation in alignment.Stationing.StationEquations)
                {
                  // The equation's NextStation is converted to a distance through the station
                  // table, then offset by the reference station. For example, with
                  // ReferenceStation 100 and DistanceToStation giving 250, the equation is
                  // appended at distance 350.
                  double distance = horizontalAlignment.StationTable.DistanceToStation(modelStationEquation.instance["NextStation"].DoubleValue).Value + double1;
                  // The EquationFactor value is what is passed as the station argument.
                  double station = modelStationEquation.instance["EquationFactor"].DoubleValue;
                  horizontalAlignment.StationTable.AppendStationEquation(distance, station);
                }
              }
              else
              {
                try
                {
                  // This block has its own try, so failures in the fallback path are swallowed
                  // here without reaching the outer catch.
                  object obj = alignment.Stationing.instance["StationEquationCollection"];
                  if (obj != null)
                  {
                    // The 'as' cast means a value of any other type is skipped, just like an empty
                    // array.
                    ECDStructArrayValue structArrayValue1 = obj as ECDStructArrayValue;
                    if (structArrayValue1 != null && structArrayValue1.Count > 0)
                    {
                      // Walking the enumerator by hand with Dispose in finally behaves like a
                      // foreach loop.
                      IEnumerator<IECPropertyValue> enumerator1 = structArrayValue1.GetEnumerator();
                      try
                      {
                        while (enumerator1.MoveNext())
                        {
                          // This direct cast throws for an entry of another type. The inner catch
                          // then swallows it, and the remaining entries are skipped.
                          ECDStructArrayEntryValue structArrayEntryValue = (ECDStructArrayEntryValue) enumerator1.Current;
                          double distance = horizontalAlignment.StationTable.DistanceToStation(structArrayEntryValue["NextStation"].DoubleValue).Value + double1;
                          double station = structArrayEntryValue["EquationFactor"].DoubleValue;
                          horizontalAlignment.StationTable.AppendStationEquation(distance, station);
                        }
                      }
                      finally
                      {
                        if (enumerator1 != null)
                          enumerator1.Dispose();
                      }
                    }
                  }
                }
                catch
                {
                }
              }
            }
            catch
            {
            }
          }
          // Because of the 'as' cast, a native value that is not an IGeometry becomes null and is
          // still passed on to both geometry steps.
          Bentley.Geometry.Common.IGeometry modelGeometry = alignment.instance["BaseLineGeometry"].NativeValue as Bentley.Geometry.Common.IGeometry;
          if (!this.ImportHorizontalAlignment(alignment, modelGeometry))
          {
            // The rollback removes every snap-in recorded on this alignment from the profiles
            // container, not only the view created above. It then clears the list so no stale
            // references remain.
            foreach (ISnapIn snapIn in alignment.SnapIns)
              project.GetMemberContainer(MandatoryContainers.Profiles).Remove(((IUnique) snapIn).SerialNumber);
            alignment.SnapIns.Clear();
            return false;
          }
          // The resource string is used as the format pattern, with the alignment's name as its
          // argument. The message is tied to the horizontal alignment's serial number.
          if (!BuildAlignmentGeometry(horizontalAlignment, modelGeometry))
            importInformation.AddMessage(LogReportMessageType.Error, string.Format(AssemblyContext.GetResourceString("AssemblyName", true), alignment.instance["Name"].StringValue), horizontalAlignment.SerialNumber);
          // Debugging layers are added only when the import settings enable them. The layer is
          // named after the property that was tested.
          if (importSettings.EnableDebuggingLayers())
          {
            try
            {
              // The cast throws if the property is null or not a bool. The empty catch then skips
              // the layer assignment.
              if ((bool) alignment.instance["IsHorizontalAlignment"].NativeValue)
              {
                foreach (ISnapIn snapIn in alignment.SnapIns)
                  this.AssignLayer(snapIn as IViewMember, "IsHorizontalAlignment");
              }
            }
            catch
            {
            }
          }
          return true;
        }
        /// <summary>
        /// Handles codes 1, 2, 4, 5, 18, 20 and 21, and any other code returns null. Each separate
        /// if checks a different value, so at most one block runs. Every built style uses
        /// LSFitPartToPath and one pattern whose length varies by code, with unit value 2.
        /// </summary>
        private ProjectLineStyle GetOrCreateLineStyle(int styleCode)
        {
          LineStyleCollection lineStyleCollection = (LineStyleCollection)project.GetMemberContainer(MandatoryContainers.LineStyles);
          ProjectLineStyle projectLineStyle = (ProjectLineStyle) null;
          if (styleCode == 1)
          {
            projectLineStyle = lineStyleCollection["SYMBOLOGY_DEVICE_TYPE_POINT"];
            if (projectLineStyle == null)
            {
              // The new container entry is created first, and its LineStyle is filled in at the
              // end of the block.
              projectLineStyle = (ProjectLineStyle) ((EntityContainerBase) lineStyleCollection).Add(typeof (ProjectLineStyle));
              LineStyle lineStyle = new LineStyle();
              lineStyle.LSName = "SYMBOLOGY_DEVICE_TYPE_POINT";
              lineStyle.FitPattern = (LSFitPattern) new LSFitPartToPath();
              LSPattern lsPattern = new LSPattern(2.0, (SymUnitBase) 2);
              lsPattern.LSDesignEndLength = 0.0;
              lineStyle.AddPattern(lsPattern);
              // The point style has a single zero-length segment and a design end length of 0.
              lineStyle.AddLSSegment(new LSPoint(0.0, 0.0), new LSPoint(0.0, 0.0));
              projectLineStyle.LineStyle = lineStyle;
            }
          }
          if (styleCode == 2)
          {
            projectLineStyle = lineStyleCollection["LINESTYLE_SOLID"];
            if (projectLineStyle == null)
            {
              projectLineStyle = (ProjectLineStyle) ((EntityContainerBase) lineStyleCollection).Add(typeof (ProjectLineStyle));
              LineStyle lineStyle = new LineStyle();
              lineStyle.LSName = "LINESTYLE_SOLID";
              lineStyle.FitPattern = (LSFitPattern) new LSFitPartToPath();
              LSPattern lsPattern = new LSPattern(2.0, (SymUnitBase) 2);
              lsPattern.LSDesignEndLength = 2.0;
              lineStyle.AddPattern(lsPattern);
              lineStyle.AddLSSegment(new LSPoint(0.0, 0.0), new LSPoint(2.0, 0.0));
              projectLineStyle.LineStyle = lineStyle;
            }
          }
          if (styleCode == 18)
          {
            projectLineStyle = lineStyleCollection["LINESTYLE_AV_SYSTEM_BOUNDARY"];
            if (projectLineStyle == null)
            {
              projectLineStyle = (ProjectLineStyle) ((EntityContainerBase) lineStyleCollection).Add(typeof (ProjectLineStyle));
              LineStyle lineStyle = new LineStyle();
              lineStyle.LSName = "LINESTYLE_AV_SYSTEM_BOUNDARY";
              lineStyle.FitPattern = (LSFitPattern) new LSFitPartToPath();
              LSPattern lsPattern = new LSPattern(3.0, (SymUnitBase) 2);
              lsPattern.LSDesignEndLength = 2.0;
              lineStyle.AddPattern(lsPattern);
              lineStyle.AddLSSegment(new LSPoint(0.0, 0.0), new LSPoint(2.0, 0.0));
              projectLineStyle.LineStyle = lineStyle;
            }
          }
          if (styleCode == 4)
          {
            projectLineStyle = lineStyleCollection["LINESTYLE_DASHED"];
            if (projectLineStyle == null)
            {
              projectLineStyle = (ProjectLineStyle) ((EntityContainerBase) lineStyleCollection).Add(typeof (ProjectLineStyle));
              LineStyle lineStyle = new LineStyle();
              lineStyle.LSName = "LINESTYLE_DASHED";
              lineStyle.FitPattern = (LSFitPattern) new LSFitPartToPath();
              LSPattern lsPattern = new LSPattern(2.0, (SymUnitBase) 2);
              lsPattern.LSDesignEndLength = 2.0;
              lineStyle.AddPattern(lsPattern);
              lineStyle.AddLSSegment(new LSPoint(0.0, 0.0), new LSPoint(2.0, 0.0));
              // The dashed style differs from the solid one only by this extra zero-length segment
              // at x = 2.
              lineStyle.AddLSSegment(new LSPoint(2.0, 0.0), new LSPoint(2.0, 0.0));
              projectLineStyle.LineStyle = lineStyle;
            }
          }
          if (styleCode == 5)
          {
            projectLineStyle = lineStyleCollection["LINESTYLE_CURVE"];
            if (projectLineStyle == null)
            {
              projectLineStyle = (ProjectLineStyle) ((EntityContainerBase) lineStyleCollection).Add(typeof (ProjectLineStyle));
              LineStyle lineStyle = new LineStyle();
              lineStyle.LSName = "LINESTYLE_CURVE";
              lineStyle.FitPattern = (LSFitPattern) new LSFitPartToPath();
              LSPattern lsPattern = new LSPattern(5.0, (SymUnitBase) 2);
              lsPattern.LSDesignEndLength = 0.0;
              lineStyle.AddPattern(lsPattern);
              lineStyle.AddLSSegment(new LSPoint(0.0, 0.0), new LSPoint(2.0, 0.0));
              projectLineStyle.LineStyle = lineStyle;
            }
          }
          if (styleCode == 20)
          {
            projectLineStyle = lineStyleCollection["LINESTYLE_CENTERLINE"];
            if (projectLineStyle == null)
            {
              projectLineStyle = (ProjectLineStyle) ((EntityContainerBase) lineStyleCollection).Add(typeof (ProjectLineStyle));
              LineStyle lineStyle = new LineStyle();
              lineStyle.LSName = "LINESTYLE_CENTERLINE";
              lineStyle.FitPattern = (LSFitPattern) new LSFitPartToPath();
              LSPattern lsPattern = new LSPattern(6.0, (SymUnitBase) 2);
              lsPattern.LSDesignEndLength = 2.0;
              lineStyle.AddPattern(lsPattern);
              lineStyle.AddLSSegment(new LSPoint(0.0, 0.0), new LSPoint(2.0, 0.0));
              // The centerline style has three segments, two of them zero-length, on a pattern of
              // length 6.
              lineStyle.AddLSSegment(new LSPoint(9.0, 0.0), new LSPoint(9.0, 0.0));
              lineStyle.AddLSSegment(new LSPoint(2.0, 0.0), new LSPoint(2.0, 0.0));
              projectLineStyle.LineStyle = lineStyle;
            }
          }
          if (styleCode == 21)
          {
            projectLineStyle = lineStyleCollection["LINESTYLE_INTVLPDC"];
            if (projectLineStyle == null)
            {
              projectLineStyle = (ProjectLineStyle) ((EntityContainerBase) lineStyleCollection).Add(typeof (ProjectLineStyle));
              LineStyle lineStyle = new LineStyle();
              lineStyle.LSName = "LINESTYLE_INTVLPDC";
              lineStyle.FitPattern = (LSFitPattern) new LSFitPartToPath();
              LSPattern lsPattern = new LSPattern(10.0, (SymUnitBase) 2);
              lsPattern.LSDesignEndLength = 2.0;
              lineStyle.AddPattern(lsPattern);
              // The two segments overlap between x = 3 and x = 6 on a pattern of length 10.
              lineStyle.AddLSSegment(new LSPoint(0.0, 0.0), new LSPoint(6.0, 0.0));
              lineStyle.AddLSSegment(new LSPoint(3.0, 0.0), new LSPoint(11.0, 0.0));
              projectLineStyle.LineStyle = lineStyle;
            }
          }
          return projectLineStyle;
        }
        /// <summary>
        /// Looks up the layer by name and, if none exists, creates it unlocked and unfrozen with
        /// line style 21. It then points the view member at the layer's serial number.
        /// </summary>
        private void AssignLayer(IViewMember viewMember, string layerName)
        {
          LayerCollection layerCollection = (LayerCollection)project.GetMemberContainer(MandatoryContainers.Layers);
          ILayer layer = layerCollection.GetLayer(layerName);
          if (layer == null)
          {
            layer = (ILayer) ((EntityContainerBase) layerCollection).Add(typeof(Brimeto.Vce.Core.Components.Layer));
            ((ISettableName) layer).SetName = layerName;
            layer.Locked = false;
            // 21U is the same number as the LINESTYLE_INTVLPDC code in GetOrCreateLineStyle,
            // although this method does not call that helper.
            layer.LineStyle = 21U;
            layer.Frozen = false;
          }
          // If the member is already on this layer, it returns early so the same value is not
          // written again.
          if (viewMember.Layer == ((IUnique) layer).SerialNumber)
            return;
          viewMember.Layer = ((IUnique) layer).SerialNumber;
        }
    }
}
