#region Namespaces
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.FeatureDefinitions;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.eCognition;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
#endregion

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
  /// <summary>
  /// Command for extracting point with rulesets from attribute mapping tools 
  /// </summary>  
  public partial class ExtractPointCmdUI : CommandUI
  {
    #region Protected	Classes
    /// <summary>
    /// Snapin interface that implements a line of stations and lengths.
    /// </summary>
    private class DrawAblePolySeg : IPolyseg, IHorizontalPolyseg, IVerticalPolyseg
    {
      private readonly PolySeg polySeg;
      private readonly int snapId;

      private PolySeg PolySeg
      {
        get { return polySeg; }
      }

      public int Id
      {
        get { return snapId; }
      }

      public DrawAblePolySeg(PolySeg polySeg, int id = -1)
      {
        this.polySeg = polySeg;
        snapId = id;
      }

      public PolySeg ComputePolySeg()
      {
        return PolySeg;
      }

      public PolySeg ComputePolySeg(ICoordinateSystemDefinition destcs)
      {
        return ComputePolySeg();
      }

      public PolySeg ComputeVerticalPolySeg()
      {
        return null;
      }
    }

    /// <summary>
    /// Layer Mapping for different types of point classifications 
    /// </summary>
    private static class ExtractedLayers
    {
      public const string Default = "Default";
      public const string Ground = "Ground";
      public const string Vegetation = "Vegetation";
      public const string Building = "Building";
      public const string Pole = "Pole";
      public const string Powerlines = "Powerlines";
      public const string RestOfPoints = "Restofpoints";

      public static IEnumerable<string> NonDefaultLayers
      {
        get 
        { 
          return new string[] 
          {
            Ground, 
            Vegetation, 
            Building, 
            RestOfPoints,
            Powerlines,
            Pole
          }; 
        }
      }

      public static string GetLayerName(ClassificationOutdoorType classType)
      {
        switch(classType)
        {
          case ClassificationOutdoorType.Building:
            return Building;
          case ClassificationOutdoorType.Ground:
            return Ground;
          case ClassificationOutdoorType.Vegetation:
            return Vegetation;
          case ClassificationOutdoorType.PowerLine:
          case ClassificationOutdoorType.Wire:
            return Powerlines;
          case ClassificationOutdoorType.Pole:
            return Pole;
          default:
            return RestOfPoints;
        }
      }
    }

    /// <summary>
    /// Key class for saving the position with the ID
    /// </summary>
    private class PositionKey
    {
      public readonly string PointID;
      public Point3D Position;
      public readonly uint SerialNumber;

      public PositionKey(Brimeto.Vce.Coordinates.Point a)
      {
        PointID = a.PointID;
        SerialNumber = a.SerialNumber;
        Position = a.Position;
      }

      public PositionKey(string id, uint serialNumber)
      {
        PointID = id;
        Position = Point3D.Undefined;
        SerialNumber = serialNumber;
      }

      public override bool Equals(Object obj)
      {
        PositionKey localKey = obj as PositionKey;
        if(localKey == null)
          return false;
        if(PointID.Equals(localKey.PointID))
          return SerialNumber.Equals(localKey.SerialNumber);
        return false;
      }
    }
    #endregion

    #region Public	Methods

    /// <summary>
    /// Reacts on pushing one of the toolbar buttons
    /// </summary>
    /// <param name="toolKey"></param>
    public void ToolClick(string toolKey)
    {
      if(toolKey == aew.Key)
      {
        aid();
        return;
      }
      if(toolKey == aex.Key)
      {
        aie();
        return;
      }
      if(toolKey == aey.Key)
      {
        IUiCommand uiCommand = BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("Brimeto.Vce.UI.Features.FeatureLoggingUI");
        object[] objArray = new object[1];
        objArray[0] = "DataExtractionLogging";

        uiCommand.Execute(objArray);
      }
    }
    #endregion

    #region Event	Callbacks

    /// <summary>
    /// Handles the click handler for the attribute-ord button  -> go through all
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ClickCallback(object sender, EventArgs e)
    {
      var ruleSet = SelectedRuleSet;
      if(ruleSet == null)
        return;

      if(aed.Checked)              
      {
        //if points were already extracted ask for a decision
        if(ruleSet.BatchExtractionLength > 0)
        {
          string locText = StrongTypedStringTable.ExtractPointCmd_AreYouSureAboutNewExtraction;
          if(VceMessageBox.ShowQuestion(this, locText) == DialogResult.No)
            return;
        }

        ahu();
      }
      else
        ahv();
    }

    /// <summary>
    /// handles changed checked state for the radio buttons
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnCheckedChanged(object sender, EventArgs e)
    {
      aih();
    }

    /// <summary>
    /// provides validation coordinate input control
    /// </summary>
    /// <param name="sender">the actual control to validate</param>
    /// <param name="e">event arguments</param>
    private void CoordinateInput_Validating(object sender, CancelEventArgs e)
    {
      //mark as handled if input is invalide
      if(string.IsNullOrEmpty(kb.GetError((Control)sender)) == false)
        e.Cancel = true;
    }

    /// <summary>
    /// Reaction on changed position values
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CoordinateEdit_ValueChanged(object sender, EventArgs e)
    {
      var coordDict = ((QCoordinateEdit.QCoordinateEditData)adz.EditData).CoordValues;
      
      // only continue if all values are defined
      if(coordDict.Count < 3 ||
        double.IsNaN((double)coordDict[CoordinateType.X]) == true ||
        double.IsNaN((double)coordDict[CoordinateType.Y]) == true ||
        double.IsNaN(aea.Elevation) == true)
        return;

      var newPos = new Point3D((double)coordDict[CoordinateType.X],                              
                               (double)coordDict[CoordinateType.Y],
                               aea.Elevation);

      RuleSet ruleSet = SelectedRuleSet;
      if(ruleSet == null)
        return;

      if(aed.Checked)
      {
        if(ruleSet.BatchExtractionLength > 0 && akk >= 0 && akk < ruleSet.BatchExtractionLength)
        {
          ruleSet.SetBatchExtractedPosition(akk, newPos);
          iy();
        }
      }
      else
      {
        if(newPos.IsDuplicate3D(ruleSet.ExtractedPoint) == false)
        {
          ruleSet.ExtractedPoint = new Point3D((double)coordDict[CoordinateType.X],
                                               (double)coordDict[CoordinateType.Y],
                                               aea.Elevation);
          iy();
        }
      }
    }

    /// <summary>
    /// Applies the differences between the current point and the mapping box
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ApplyCallback(object sender, EventArgs e)
    {
      var ruleSet = SelectedRuleSet;
      if(ruleSet != null)
      {
        if(aed.Checked)
        {
          if(ruleSet.BatchExtractionLength > 0 && akk >= 0)
          {
            ruleSet.SetBatchExtractedValues(akk, (Dictionary<eCognitionValueCode, object>)aeb.GetMappedECogValues());
            ruleSet.SetBatchUnmappedValues(akk, aeb.GetUnmappedECogValues(true));
          }
        }
        else
        {
          ruleSet.ExtractedValues = aeb.GetMappedECogValues();
        }
      }

      iy();
    }

    /// <summary>
    /// Shows the Rulesetsettingsdialog
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ShowRulesSettingsDialog(object sender, LinkLabelLinkClickedEventArgs e)
    {
      var ruleSet = SelectedRuleSet;
      if(ruleSet == null)
        return;

      ruleSet.ShowSettingsDialog(ParentForm, aed.Checked);

      if(aed.Checked)
        adn.Focus();
      else
        ado.Focus();
    }

    /// <summary>
    /// Opens the manual attribute mapping dialog
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ManualMappingsCallback(object sender, LinkLabelLinkClickedEventArgs e)
    {
      aeb.ShowManualMappingDialog();
    }

    /// <summary>
    /// Filters the selected ruleset by the confidence of the track bar
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TrackBarLine_ValueChanged(object sender, EventArgs e)
    {
      int trackValue = afc.Value;
      aez.Text = trackValue.ToString();

      RuleSet ruleSet = SelectedRuleSet;
      var confidenceFilter = ruleSet as IFilterByConfidence;
      if(confidenceFilter == null)
        return;

      if(confidenceFilter.FilterByConfidence(trackValue / 100.0, false) && ruleSet.HasValidPosition)
      {
        afv = -1;
        akk = 0;
        return;
      }
      akk = -1;
    }

    /// <summary>
    /// stops the current analysis
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void AbortAnaylsisCallback(object sender, EventArgs e)
    {
      aff.CancelAnalysis();
    }
    #endregion

    #region Private	Methods

    /// <summary>
    /// Handles the very first activation of the tool
    /// </summary>
    private void ShowTool()
    {
      afo = true;
      agj();
    }

    /// <summary>
    /// sets the vertical tracking value
    /// </summary>
    /// <param name="verTracking"></param>
    private void SetVerticalTracking(int verTracking)
    {
      afc.Value = verTracking;
    }

    /// <summary>
    /// sets the horizontal tracking value
    /// </summary>
    /// <param name="horTracking"></param>
    private void SetHorizontalTracking(int horTracking)
    {
      afc.Value = horTracking;
    }

    /// <summary>
    /// Get method for the project
    /// </summary>
    /// <returns></returns>
    private Project GetProject()
    {
      return cv;
    }

    /// <summary>
    /// returns the validation error
    /// </summary>
    /// <returns></returns>
    private string GetValidationError()
    {
      return akl;
    }

    /// <summary>
    /// returns the eCognitionMap which is used by the attributeMapper
    /// </summary>
    /// <returns></returns>
    private eCognitionMap GetECognitionMap()
    {
      return afi;
    }

    /// <summary>
    /// returns feature code for referencing the attributes
    /// </summary>
    /// <returns></returns>
    private FeatureCodeObservation GetFeatureCodeObservation()
    {
      return aki;
    }

    /// <summary>
    /// returns the current displayed values
    /// </summary>
    /// <returns></returns>
    private IList<eCognitionValueCode> GetCurrentDisplayedValues()
    {
      var currentRuleSet = SelectedRuleSet;
      if(currentRuleSet == null)
        return null;
      return currentRuleSet.Values;
    }

    /// <summary>
    /// Disables the command, reports the ownership error and closes the command
    /// </summary>
    private void OnOwnershipError()
    {
      Enabled = false;
      VceMessageBox.ShowError(this, StrongTypedStringTable.ExtractPointCmd_OwnershipError_Text);
      CloseCommand();
    }

    /// <summary>
    /// Disables the application buttons
    /// </summary>
    private void DisableApplicationButtons()
    {
      adn.Enabled = ado.Enabled = false;

      adm.Enabled = false;
      adm.Tag = null;
    }

    /// <summary>
    /// Resizes the form to fit the parent container's definition
    /// </summary>
    private void AdjustHeight()
    {
      adi.Size = new Size(adi.Width, aeb.RequestedParentHeight());
    }

    /// <summary>
    /// Handles the activation of the tool
    /// </summary>
    private void ActivateTool()
    {
      afo = true;
      agj();
    }

    /// <summary>
    /// Refreshes the list, depends on the state of the command
    /// </summary>
    private void RefreshList()
    {
      if(afm)
      {
        RuleSet ruleSet = SelectedRuleSet;
        if(aed.Checked && ruleSet != null)
        {
          if(ruleSet.HasFeatureCodes == false && string.IsNullOrEmpty(akl) == false)
          {
            aho(-1, true);
          }
          if(ruleSet.HasLayerSerials == false)
          {
            ahp(-1);
          }
          
          if(ruleSet.BatchExtractionLength > 0)
          {
            var orgValue = afv;
            akk = orgValue;
            afv = -1;
          }
        }
        else
        {
          if(ruleSet != null)
          {
            ahk(ruleSet);
          }
          ahn();
          iy();
        }

        afm = false;
      }
    }
    #endregion
  }
}
