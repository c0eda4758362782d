/*
 * Adds value access, settings and drawing to the tree rule set. Tree height, trunk diameter and
 * crown diameter come from ExtractedValues for a single pick, or from three parallel arrays (alj,
 * alk, all) for a batch index, and batch values are written back into those arrays. The private
 * AddPolySegs pair turns a position, two diameters and a height into display polysegs: a vertical
 * line, optional double-arc rings and a horizontal cross, each tagged with the given batch index.
 */
using System;
using System.Collections.Generic;
using Brimeto.Sde;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Hoops.Display;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.DisplayAble;
using Brimeto.Vce.Interfaces.eCognition;
using Brimeto.Vce.Interfaces.HOOPS;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands.Repository;
using Brimeto.Vce.UI.BaseCommands.Results;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
  public partial class ExtractPointCmdUI
  {
    public sealed partial class TreeRuleSet : RuleSet
    {
      #region GetValues Overrides
      /// <summary>
      /// Reads the three tree values stored for index from the parallel arrays; an index outside
      /// the range gives an empty dictionary.
      /// </summary>
      public override Dictionary<eCognitionValueCode, object> GetBatchExtractedValues(int index, bool convert = false)
      {
        Dictionary<eCognitionValueCode, object> valDict = new Dictionary<eCognitionValueCode, object>();
        if (index >= 0  && index <= BatchExtractionLength)
        {
          valDict.Add(eCognitionValueCode.TreeHeight, this.alj[index]);
          valDict.Add(eCognitionValueCode.TrunkDiameter, this.alk[index]);
          valDict.Add(eCognitionValueCode.CrownDiameter, this.all[index]);
        }
        return valDict;
      }

      /// <summary>
      /// Builds a new dictionary from the single-pick results, so adding or removing entries in it
      /// leaves ExtractedValues untouched.
      /// </summary>
      public override Dictionary<eCognitionValueCode, object> GetExtractedValues()
      {
        return new Dictionary<eCognitionValueCode, object>
               {
                 {eCognitionValueCode.TreeHeight, this.ExtractedValues[eCognitionValueCode.TreeHeight]},
                 {eCognitionValueCode.TrunkDiameter, this.ExtractedValues[eCognitionValueCode.TrunkDiameter]},
                 {eCognitionValueCode.CrownDiameter, this.ExtractedValues[eCognitionValueCode.CrownDiameter]}
               };
      }
      #endregion

      #region SetValues Overrides
      /// <summary>
      /// Writes the three values into the arrays at index; an out-of-range index is ignored. Each
      /// value is unboxed to double, so it must be a boxed double, and a missing key throws.
      /// </summary>
      public override void SetBatchExtractedValues(int index, Dictionary<eCognitionValueCode, object> values)
      {
        if (index >= 0 && index <= BatchExtractionLength)
        {
          this.alj[index] = (double) values[eCognitionValueCode.TreeHeight];
          this.alk[index] = (double) values[eCognitionValueCode.TrunkDiameter];
          this.all[index] = (double) values[eCognitionValueCode.CrownDiameter];
        }
      }
      #endregion Overrides 

      #region GetXXXType Override
      /// <summary>
      /// Batch and single mode use the same settings type.
      /// </summary>
      protected override Type GetSettingsType(bool batchMode)
      {
        return typeof(ExtractTreeSettings);
      }
      #endregion

      /// <summary>
      /// The point source is the same in either mode.
      /// </summary>
      public override SdePointSource GetPointSource(bool isBatchMode)
      {
        return SdePointSource.ALL_NEW_UNCLASSIFIED;
      }

      /// <summary>
      /// Forwards the point's components to the coordinate overload.
      /// </summary>
      private void AddPolySegs(List<IPolyseg> polys, Point3D point, Double firstDiameter, Double secondDiameter, Double height, Int32 batchIndex)
      {
        AddPolySegs(polys, point.X, point.Y, point.Z, firstDiameter, secondDiameter, height, batchIndex);
      }

      private void AddPolySegs(List<IPolyseg> polys, Double x, Double y, Double z, Double firstDiameter, Double secondDiameter, Double height, Int32 batchIndex)
      {
        // Height and both diameters are floored to 0.01, with NaN treated as too small, before the
        // coordinates are checked; a NaN coordinate then draws nothing.
        if (Double.IsNaN(height) || height < 0.01)
          height = 0.01;

        if (Double.IsNaN(firstDiameter) || firstDiameter < 0.01)
          firstDiameter = 0.01;
        // The offset is one thousandth of the diameter, e.g. a diameter of 0.5 gives 0.0005.
        var firstOffset = 0.001 * firstDiameter;

        if (Double.IsNaN(secondDiameter) || secondDiameter < 0.01)
          secondDiameter = 0.01;
        var secondOffset = 0.001 * secondDiameter;

        if (Double.IsNaN(x) || Double.IsNaN(y) || Double.IsNaN(z))
          return;

        // Vertical line

        var verticalIndicator = new PolySeg();
        // The vertical line is at least 0.1 long, so a floored height of 0.01 still draws a 0.1
        // line.
        var indicatorLength = Math.Max(0.1, height);

        verticalIndicator.AddLine(new Point3D(x, y, z), new Point3D(x, y, z + indicatorLength), 0.01, indicatorLength, 0.0);
        polys.Add(new PolysegObject(verticalIndicator, batchIndex));

        // Horizontal arcs marking the measured diameters
        if (firstDiameter > 0.01)
        {
          // Arcs are drawn only for a diameter above 0.01, so a floored diameter gets none. They
          // sit at 2.5% of the height above z, e.g. 0.25 for height 10.
          var elevation = 0.025 * height;
          var rightPoint = new Point3D(x - firstOffset, y, z + elevation);
          var centerPoint = new Point3D(x, y, z + elevation);
          var leftPoint = new Point3D(x + firstOffset, y, z + elevation);

          var firstArcsPoly = new PolySeg();
          // Two arcs between the same end points in opposite directions, both on Side.RIGHT, make
          // up the ring.
          firstArcsPoly.Add(new Arc(rightPoint, centerPoint, leftPoint, Side.RIGHT));
          firstArcsPoly.Add(new Arc(leftPoint, centerPoint, rightPoint, Side.RIGHT));
          polys.Add(new PolysegObject(firstArcsPoly, batchIndex));
        }

        if (secondDiameter > 0.01)
        {
          // Same construction as above, using the second diameter's offset.
          var elevation = 0.025 * height;
          var rightPoint = new Point3D(x - secondOffset, y, z + elevation);
          var centerPoint = new Point3D(x, y, z + elevation);
          var leftPoint = new Point3D(x + secondOffset, y, z + elevation);

          var secondArcsPoly = new PolySeg();
          secondArcsPoly.Add(new Arc(rightPoint, centerPoint, leftPoint, Side.RIGHT));
          secondArcsPoly.Add(new Arc(leftPoint, centerPoint, rightPoint, Side.RIGHT));
          polys.Add(new PolysegObject(secondArcsPoly, batchIndex));
        }

        // Horizontal lines

        var horizontalLength = Math.Max(0.1, 0.25 * firstOffset);
        // The cross half-length is a quarter of the first offset but at least 0.1; for a diameter
        // of 0.5 the offset is 0.0005, so the 0.1 floor applies.
        var firstLine = new PolySeg();
        firstLine.AddLine(new Point3D(x - horizontalLength, y, z), new Point3D(x + horizontalLength, y, z), 0.01, 0.4 * horizontalLength, 0.0);

        polys.Add(new PolysegObject(firstLine, batchIndex));

        var secondLine = new PolySeg();
        // The second arm of the cross runs along Y, matching the first along X.
        secondLine.AddLine(new Point3D(x, y - horizontalLength, z), new Point3D(x, y + horizontalLength, z), 0.01, 0.4 * horizontalLength, 0.0);

        polys.Add(new PolysegObject(secondLine, batchIndex));
      }
    }
  }
}
