/*
 * Sets up the pole extraction rule set. A picked point goes to the rule set as Pick_X/Y/Z, the
 * analysis runs, and the code reads back a fitted position, a diameter, two axis angles and a
 * height chosen by the pole settings. Single-pick results live in ExtractedPoint and
 * ExtractedValues. Batch results live in four parallel arrays indexed by batch index. Initialize
 * resets the single values and, on request, drops the batch arrays. The polyseg and batch accessor
 * overrides read these stores back for drawing and display, and the remaining overrides report
 * fixed names, ruleset file, classification types and capabilities.
 */
using System;
using System.Collections.Generic;
using Brimeto.eCog.API;
using Brimeto.Sde;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.eCognition;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands.Repository;
using Brimeto.Vce.UI.BaseCommands.Results;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
  public partial class ExtractPointCmdUI
  {
    public sealed partial class PoleRuleSet : RuleSet
    {
      /// <summary>
      /// Per-batch-entry results, read by AddPolysegsBatch, GetBatchExtractedSize and
      /// GetBatchExtractedValues; Initialize sets them to null when batch values are included.
      /// </summary>
      private double[] _Heigth;
      private double[] _Orientation;
      private double[] _YawAxisDiameter;
      private double[] _RollAxisDiameter;

      public PoleRuleSet(Dictionary<string, List<CloudId>> allAvailableRegions) :
        base(allAvailableRegions)
      {
        Values = new List<eCognitionValueCode>
                 {
                     eCognitionValueCode.Height,
                     eCognitionValueCode.YawAxisDiameter,
                     eCognitionValueCode.Orientation,
                     eCognitionValueCode.RollAxisDiameter
                 };
      }

      #region Overrides
      public override String Name
      {
        get { return StrongTypedStringTable.ExtractPointCmd_RuleSet_Pole_Name; }
      }

      internal override String Key
      {
        get { return "Pole"; }
      }

      public override String PickerLabelText
      {
        get { return StrongTypedStringTable.ExtractPointCmd_RuleSet_Pole_Picker; }
      }

      public override String ExtractButtonText
      {
        get { return StrongTypedStringTable.ExtractPointCmd_RuleSet_Pole_Extractor; }
      }

      public override string ExtractTooltipText
      {
        get { return StrongTypedStringTable.ExtractPointCmd_RuleSet_Pole_Tooltip; }
      }

      public override IEnumerable<ClassificationOutdoorType> ClassificationOutdoorTypes
      {
        get
        {
          // Returns a fresh two-element array on each read, covering both pole and trunk classes.
          return new ClassificationOutdoorType[] {ClassificationOutdoorType.Pole, ClassificationOutdoorType.Trunk};
        }
      }

      public override string RuleSetFileName
      {
        get
        {
          return "Pole_Extraction.dcp";
        }
      }

      public override Boolean CanDoPreprocessing
      {
        get { return true; }
      }

      // Batch mode not possible until moving to the new extraction ruleset 
      public override Boolean CanDoBatchExtraction
      {
        get { return false; }
      }

      public override Boolean CanDoManualExtraction
      {
        get { return false; }
      }

      /// <summary>
      /// Puts all four pole value codes back to NV_NO_VALUE after the base reset. The batch arrays
      /// are dropped only when includeBatchValues is true, so a single-pick reset keeps earlier
      /// batch results.
      /// </summary>
      public override void Initialize(bool includeBatchValues = true)
      {
        base.Initialize(includeBatchValues);

        ExtractedValues.Add(eCognitionValueCode.Height, (double) eCognitionApiConst.NV_NO_VALUE);
        ExtractedValues.Add(eCognitionValueCode.RollAxisDiameter, (double) eCognitionApiConst.NV_NO_VALUE);
        ExtractedValues.Add(eCognitionValueCode.Orientation, (double)eCognitionApiConst.NV_NO_VALUE);
        ExtractedValues.Add(eCognitionValueCode.YawAxisDiameter, (double) eCognitionApiConst.NV_NO_VALUE);

        if (includeBatchValues)
        {
          this._Heigth = null;
          this._RollAxisDiameter = null;
          this._Orientation = null;
          this._YawAxisDiameter = null;
        }
      }

      /// <summary>
      /// Sends the picked point to the rule set, runs the analysis and turns the rule-set variables
      /// into ExtractedPoint and the four ExtractedValues entries; HasValidValues becomes true only
      /// when the fitted diameter is at least 0.01.
      /// </summary>
      public override void DoExtraction(ECognitionApi eCognitionApi, Point3D pickedPoint)
      {
        // Cleared before the try so that an analysis failure or a too-small diameter leaves the
        // result marked invalid.
        HasValidValues = false;

        eCognitionApi.SetRuleSetVariable("Pick_X", pickedPoint.X);
        eCognitionApi.SetRuleSetVariable("Pick_Y", pickedPoint.Y);
        eCognitionApi.SetRuleSetVariable("Pick_Z", pickedPoint.Z);

        try
        {
          AnalyzeWithProgressBar(eCognitionApi, 36);

          Double x = eCognitionApi.GetRuleSetVariable_Double("Fit_X"),
            y = eCognitionApi.GetRuleSetVariable_Double("Fit_Y"),
            z = eCognitionApi.GetRuleSetVariable_Double("Fit_Z");
          // X and Y are replaced together only when both are missing; a single missing coordinate
          // stays NV_NO_VALUE. Z is checked on its own below.
          if (x == (Double)eCognitionApiConst.NV_NO_VALUE && y == (Double)eCognitionApiConst.NV_NO_VALUE)
          {
            x = y = (Double)eCognitionApiConst.NV_DEFAULT_VALUE;
          }
          if (z == (Double)eCognitionApiConst.NV_NO_VALUE)
          {
            z = (Double)eCognitionApiConst.NV_DEFAULT_VALUE;
          }
          ExtractedPoint = new Point3D(x, y, z);
          Double maximumDiameter, height;
          Point3D fromPoint,
            toPoint;
          // The diameter is the straight distance from the Orientation_From point to the fitted
          // centre, e.g. from (0,0,0) to (0.3,0.4,0) gives 0.5.
          fromPoint = new Point3D(eCognitionApi.GetRuleSetVariable_Double("Orientation_From_X"), eCognitionApi.GetRuleSetVariable_Double("Orientation_From_Y"), eCognitionApi.GetRuleSetVariable_Double("Orientation_From_Z"));
          toPoint = new Point3D(x, y, z);
          maximumDiameter = Point3D.Distance(ref fromPoint, ref toPoint);
          // Both axis angles arrive in degrees and are stored in radians; GetBatchExtractedValues
          // can convert batch values back.
          Double orientation = DegreesToRadians(eCognitionApi.GetRuleSetVariable_Double("Orientation_Axis_1"));
          Double orientation2 = DegreesToRadians(eCognitionApi.GetRuleSetVariable_Double("Orientation_Axis_2"));
          // Height source follows the settings in fixed priority: maximum-diameter fit, then click
          // elevation, then bottom; with none set it stays NV_NO_VALUE.
          height = (Double) eCognitionApiConst.NV_NO_VALUE;
          if (ExtractPoleSettings.MeasureMaximumDiameter)
          {
            height = eCognitionApi.GetRuleSetVariable_Double("Height_Fit");
          }
          else if (ExtractPoleSettings.MeasureAtClickElevation)
          {
            height = eCognitionApi.GetRuleSetVariable_Double("Height_AtClick");
          }
          else if (ExtractPoleSettings.MeasureAtBottom)
          {
            height = eCognitionApi.GetRuleSetVariable_Double("Height_AtBottom");
          }
          ExtractedValues.Clear();
          // A diameter below 0.01 counts as no result, and diameter and height both become
          // NV_NO_VALUE. Otherwise the height is floored, e.g. 0.004 becomes 0.01.
          if (maximumDiameter < 0.01)
          {
            maximumDiameter = height = (double)eCognitionApiConst.NV_NO_VALUE;
          }
          else
          {
            HasValidValues = true;
            if (height < 0.01)
            {
              height = 0.01;
            }
          }
          ExtractedValues.Add(eCognitionValueCode.Height, height);
          ExtractedValues.Add(eCognitionValueCode.YawAxisDiameter, maximumDiameter);
          ExtractedValues.Add(eCognitionValueCode.Orientation, orientation);
          // The RollAxisDiameter entry receives the second axis angle, in radians.
          ExtractedValues.Add(eCognitionValueCode.RollAxisDiameter, orientation2);
        }
        catch (ECognitionException) // could be a ViewingBoxOutsideUserLayerException, probably in conjunction with a cloud synchronization -> treat this cloud as empty
        {
          ExtractedPoint = Point3D.Undefined;

          ExtractedValues.Clear();
          ExtractedValues.Add(eCognitionValueCode.RollAxisDiameter, (double) eCognitionApiConst.NV_NO_VALUE);
          ExtractedValues.Add(eCognitionValueCode.Height, (double) eCognitionApiConst.NV_NO_VALUE);
          ExtractedValues.Add(eCognitionValueCode.Orientation, (double) eCognitionApiConst.NV_NO_VALUE);
          ExtractedValues.Add(eCognitionValueCode.YawAxisDiameter, (double) eCognitionApiConst.NV_NO_VALUE);
        }
      }

      /// <summary>
      /// Draws the stored batch result at index, so the batch arrays must have been filled since
      /// the last Initialize that included batch values.
      /// </summary>
      public override void AddPolysegsBatch(List<IPolyseg> polys, int index)
      {
        var position = GetBatchExtractedPosition(index);

        AddPolySegs(polys, position, _Heigth[index], _YawAxisDiameter[index], _Orientation[index], _RollAxisDiameter[index], index);
      }

      public override void AddPolysegs(List<IPolyseg> polys)
      {
        // Each ExtractedValues entry is cast to double, so DoExtraction or Initialize must have
        // filled all four codes first.
        AddPolySegs(
            polys, ExtractedPoint, (double)ExtractedValues[eCognitionValueCode.Height], (double)ExtractedValues[eCognitionValueCode.YawAxisDiameter], (double)ExtractedValues[eCognitionValueCode.Orientation], (double)ExtractedValues[eCognitionValueCode.RollAxisDiameter], -1);
      }

      /// <summary>
      /// Returns Invalid for an index outside the range. Otherwise X and Y both take the stored
      /// _Heigth value, with NaN replaced by 0.01, and Z takes the _YawAxisDiameter value.
      /// </summary>
      public override Vector3D GetBatchExtractedSize(int index)
      {
        if (index >= 0 && index <= BatchExtractionLength)
        {
          var diameter = Double.IsNaN(_Heigth[index]) ? 0.01 : _Heigth[index];
          return new Vector3D(diameter, diameter, _YawAxisDiameter[index]);
        }

        return Vector3D.Invalid;
      }

      #endregion Overrides 

      #region GetValues Overrides
      /// <summary>
      /// An index outside the range yields an empty dictionary. With convert set, Orientation goes
      /// from radians to degrees, and RollAxisDiameter passes through ConvertAzimuth with
      /// ProjectAzimuth and then to degrees. Height and YawAxisDiameter are returned unchanged.
      /// </summary>
      public override Dictionary<eCognitionValueCode, object> GetBatchExtractedValues(int index, bool convert = false)
      {
        Dictionary<eCognitionValueCode, object> valDict = new Dictionary<eCognitionValueCode, object>();
        if (index >= 0  && index <= BatchExtractionLength)
        {
          valDict.Add(eCognitionValueCode.Height, this._Heigth[index]);
          valDict.Add(eCognitionValueCode.YawAxisDiameter, this._YawAxisDiameter[index]);
          valDict.Add(eCognitionValueCode.Orientation, (convert) ? RadiansToDegrees(this._Orientation[index]) : this._Orientation[index]);
          valDict.Add(eCognitionValueCode.RollAxisDiameter, (convert) ? RadiansToDegrees(ConvertAzimuth(ProjectAzimuth,this._RollAxisDiameter[index])) : this._RollAxisDiameter[index]);
        }
        return valDict;
      }
      #endregion GetValues Overrides 
    } 
  }
}
