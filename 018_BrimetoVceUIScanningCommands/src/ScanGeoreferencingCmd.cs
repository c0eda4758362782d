using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.FeatureDefinitions.Enumerations;
using Brimeto.Sdk.Features.Interfaces;
using Brimeto.Sdk.GraphicsModel;
using Brimeto.Sdk.GraphicsModel.Interfaces;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.UI;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands.Properties;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.Scanning;
using Brimeto.Sdk.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.Scanning.CloudRegistration;

namespace Brimeto.Vce.UI.ScanningCommands
{
  public class ScanGeoreferencingCmd
  {
    private ScanGeoreferencingCmdUI mCommandUI;

    /// <summary>
    /// Entity selection currently chosen in the command UI
    /// </summary>
    public EntitySelection CurrentEntitySelection
    {
      get { return mCommandUI == null ? null : mCommandUI.CurrentEntitySelection; }
    }

    /// <summary>
    /// ctor
    /// </summary>
    public ScanGeoreferencingCmd()
    {
      Execute();
    }

    /// <summary>
    /// Command UI
    /// </summary>
    public ContainerControl CommandUI
    {
      get { return mCommandUI; }
    }

    //  get key for command name
    public string Key { get { return StrongTypedStringTable.RegisterCommandHelpSelectMultipleEntityTypesCommandName; } }

    /// <summary>
    ///  instantiate command UI if not already done and launch initial process
    /// </summary>
    public void Execute()
    {
      if (mCommandUI == null)
        mCommandUI = new ScanGeoreferencingCmdUI(this);

      DefineListOfStationsToAnalyze(true);

      // select the first element of the list
      mCommandUI?.SelectComboIndex();
    }

    /// <summary>
    /// catalog stations and define entity selections
    /// <remarks>
    /// stations are grouped by their scan registration set; each group that can be
    /// registered is offered for selection.
    /// </remarks>
    /// </summary>
    public void DefineListOfStationsToAnalyze(bool aIsInitialization = false)
    {
      EntitySelection groupFeatures;
      Dictionary<Guid, List<IPointCloudStation>> reverseTransition = new Dictionary<Guid, List<IPointCloudStation>>();
      // get the point cloud database of the current project
      IPointCloudDatabase aWorkflow = null;
      if (ScanningWorkflows.Try(UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, out aWorkflow))
      {
        // group the stations by their scan registration set
        foreach (var station in aWorkflow.Stations)
        {
          if (!reverseTransition.ContainsKey(station.ScanRegistrationSet))
            reverseTransition[station.ScanRegistrationSet] = new List<IPointCloudStation>();
          reverseTransition[station.ScanRegistrationSet].Add(station);
        }
      }
      var identifiedStationGroup = new List<EntitySelection>();
      var mainStationGroup = new List<IPointCloudStation>();
      foreach (var transformationGroup in reverseTransition)
      {
        if (transformationGroup.Value.Count <= 0)
          continue;

        groupFeatures = new EntitySelection(transformationGroup.Value, transformationGroup.Key, true);

        // group cannot be registered, then no need to appear in the selection list
        if (!groupFeatures.CanApplyRegistration)
          continue;

        identifiedStationGroup.Add(groupFeatures);
        if (transformationGroup.Value.Count == 1) // The group holds a single station
        {
          mainStationGroup.Add(transformationGroup.Value[0]);
        }
      }
      if (identifiedStationGroup.Count > 0)
      {
        // sort the list per feature name
        identifiedStationGroup.Sort((ent1, ent2) => Helpers.CompareId(ent1.Name, ent2.Name));
      }
      // add a new group for the single stations
      if ((mainStationGroup.Count > 0) && (identifiedStationGroup.Count > 1))
      {
        identifiedStationGroup.Add(new EntitySelection(mainStationGroup, Guid.NewGuid(), false));
      }

      // command UI is already defined
      if (CommandUI != null)
      {
        // update the entity selection lists
        ((ScanGeoreferencingCmdUI)CommandUI).AddListOfEntities(ref identifiedStationGroup);
        if (!aIsInitialization)
          ((ScanGeoreferencingCmdUI)CommandUI).SelectComboIndex();
      }
    }

    /// <summary>
    /// Compute the transformation
    /// </summary>
    /// <returns></returns>
    public SevenParameterTransform ComputeGeoreferencing(ref List<Point3D> aRefPoints, ref List<Point3D> aMovPoints, bool aApplyInDatabase)
    {
      // no need of update if no scan selection is mapped
      if ((CurrentEntitySelection == null) || (CurrentEntitySelection.PointCloudStations.Count == 0))
        return null;

      // no need of update if the point pairs don't match
      if (aRefPoints.Count == 0 || aRefPoints.Count != aMovPoints.Count)
        return null;

      // define a scan registration process
      GeoreferencingRegistration tRegistrer = new GeoreferencingRegistration();
      Project vTempProj = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
      tRegistrer.ProgressMessage = StrongTypedStringTable.ScanRegistrationCmd_Progress;
      tRegistrer.ApplyInDatabase = aApplyInDatabase;
      tRegistrer.KeepLevelling = CurrentEntitySelection.IsLeveled;

      using (PostWaitCursor cur = new PostWaitCursor())
      {
        if (aApplyInDatabase)
        {
          vTempProj.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.eCommandGranularityFine, StrongTypedStringTable.ScanGeoreferencing_Registration_Transformation);
        }

        // Use a TransactMethodCall whose onClose operation doesn't call the TransactionManger.EndTransaction
        // function.  (That is, call the TransactMethodCall.Commit() function to do transaction management.)
        using (TransactMethodCall transactMethodCall = new TransactMethodCall(vTempProj.TransactionCollector))
        {
          if (!tRegistrer.Do(aRefPoints, CurrentEntitySelection.PointCloudStations, aMovPoints))
          {
            tRegistrer = null;

            VceMessageBox.Show(StrongTypedStringTable.ScanGeoreferencing_Tranformation_Failed
                              , StrongTypedStringTable.ScanRegistration_Failed
                              , MessageBoxButtons.OK
                              , MessageBoxIcon.Asterisk);
            return null;
          }

          // Commit does the TransactionManger.EndTransaction function and also sets up the Undo command.
          if (aApplyInDatabase)
          {
            transactMethodCall.Commit();
          }
        }

        if (aApplyInDatabase)
        {
          vTempProj.TransactionManager.AddEndMark(CommandGranularity.eCommandGranularityFine);
        }
      }

      if (tRegistrer.Transformation == null)
      {
        VceMessageBox.Show(StrongTypedStringTable.ScanGeoreferencing_Tranformation_Failed
                          , StrongTypedStringTable.ScanRegistration_Failed
                          , MessageBoxButtons.OK
                          , MessageBoxIcon.Asterisk);
      }

      return tRegistrer.Transformation;
    }
  }
}
