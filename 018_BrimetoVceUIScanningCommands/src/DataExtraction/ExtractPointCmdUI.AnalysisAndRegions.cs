/*
 * Holds the point extraction panel's state and runs its background analysis. Properties read and
 * write the selected rule set, batch index, feature code, layer and point source. The region
 * methods collect the visible point-cloud regions, filter them by classification and group them by
 * layer. StartAnalysis waits on the task in agf before replacing it, and StopAnalysis waits on
 * that task before disposing the analysis object aff and the clouds in agc. LoadRuleSet chains its
 * loading step onto agf, so loading starts only after any queued analysis. Dispose and
 * CloseCommand both cancel the batch task in age and wait for it before tearing anything down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Brimeto.eCog.API;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.FeatureDefinitions;
using Brimeto.Sdk.UI;
using Brimeto.Sde;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.Interfaces.eCognition;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.Scanning.Classification;
using Brimeto.Vce.Scanning.SDEIntegration.Rendering;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Feature;
using Brimeto.Vce.UI.Controls.AttributeMapping;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vis.Tools;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
  public partial class ExtractPointCmdUI : CommandUI
  {
    /// <summary>
    /// Null when no project is open, so callers that pass it on must allow for null.
    /// </summary>
    private Brimeto.Vce.Core.Components.Project CoreProject
    {
      get
      {
        UIProject currentProject = BrimetoOffice.TheOffice.CurrentProject;
        return currentProject?.VceCoreProject;
      }
    }

    /// <summary>
    /// Reads the observation back from the feature code editor's data, which the FeatureCode setter
    /// replaces whenever the code changes.
    /// </summary>
    private FeatureCodeObservation CurrentFeatureCodeObservation => (FeatureCodeObservation) ((IData) ads.Data).Data;

    /// <summary>
    /// Null both when nothing is selected and when the selected item is not a RuleSet.
    /// </summary>
    private RuleSet SelectedRuleSet => adl.SelectedItem as RuleSet;

    /// <summary>
    /// With no rule set selected this is true, so preprocessing is allowed until a rule set says
    /// otherwise.
    /// </summary>
    private bool CanDoPreprocessing => SelectedRuleSet?.CanDoPreprocessing ?? true;

    /// <summary>
    /// The setter first stores the outgoing batch item's edited values, then loads the incoming
    /// item's feature code and layer, then refreshes the rest of the panel. The enable flags at the
    /// end run even when the index does not change.
    /// </summary>
    private int BatchIndex
    {
      get => afv;
      set
      {
        RuleSet selectedRuleSet = SelectedRuleSet;
        if (selectedRuleSet == null)
          return;
        if (value != afv)
        {
          // Values are saved only in batch mode, with more than one batch item, and when the
          // current index is 1 or more. For example, with 3 items and afv at 2, the mapped and
          // unmapped values go into slot 2 before afv moves on.
          if (aed.Checked && selectedRuleSet.BatchExtractionLength > 1 && afv >= 1)
          {
            selectedRuleSet.SetBatchExtractedValues(afv, (Dictionary<eCognitionValueCode, object>) aeb.GetMappedECogValues());
            selectedRuleSet.SetBatchUnmappedValues(afv, aeb.GetUnmappedECogValues(false));
          }
          afv = value;
          FeatureCode = selectedRuleSet.GetFeatureCode(afv);
          ((MouseInputBase) adr).ValueChanged -= new ValueChangedEventHandler(aiv);
          LayerSerialNumber = selectedRuleSet.GetLayerSerial(value, out bool layerEnabled);
          ((Control) adr).Enabled = layerEnabled;
          ((MouseInputBase) adr).ValueChanged += new ValueChangedEventHandler(aiv);
          ahd(selectedRuleSet);
          ahk(selectedRuleSet);
          ahn();
          ahs();
        }
        // Example: with a batch length of 1, or afv at 0, the four controls stay enabled. With a
        // length of 3 and afv at 2, they are disabled.
        bool enabled = selectedRuleSet.BatchExtractionLength <= 1 || afv < 1;
        ael.Enabled = aeg.Enabled = aeh.Enabled = aei.Enabled = enabled;
        aem.Enabled = selectedRuleSet.BatchExtractionLength > 1;
        iy();
      }
    }

    /// <summary>
    /// Codes are compared trimmed in the current culture. When the codes are equal, the editor
    /// keeps its existing edit data and observation; otherwise both are rebuilt for the new code.
    /// </summary>
    private string FeatureCode
    {
      get => ads.Text.Trim();
      set
      {
        string currentCode = ads.Text.Trim();
        string newCode = value.Trim();
        if (string.Compare(currentCode, newCode, CultureInfo.CurrentCulture, CompareOptions.None) == 0)
          return;
        Brimeto.Vce.Core.Components.Project project = CoreProject;
        ads.Data = (IEmbeddableControlEditData) new FeatureCodeEditData(new FeatureCodeObservation((Brimeto.Vce.Interfaces.Client.IProject) project), (Brimeto.Vce.Interfaces.Client.IProject) project)
        {
          FeatureCodes = newCode
        };
        ads.Text = newCode;
      }
    }

    /// <summary>
    /// With no layer selected, the getter returns 72.
    /// </summary>
    private uint LayerSerialNumber
    {
      get
      {
        Brimeto.Vce.Core.Components.Layer layer = adr.SelectedLayer();
        if (layer == null)
          return 72;
        return layer.SerialNumber;
      }
      // When no layer is selected and the value is 72, the two match and nothing is reselected.
      set
      {
        Brimeto.Vce.Core.Components.Layer layer = adr.SelectedLayer();
        uint num = layer != null ? layer.SerialNumber : 72U;
        if (num == value)
          return;
        adr.SelectBySerialNumber(value, (Brimeto.Vce.Interfaces.Client.IProject) CoreProject);
      }
    }

    /// <summary>
    /// ajv runs only on a real change, and it is posted with BeginInvoke. It therefore runs later
    /// on the UI thread, after the current message is handled.
    /// </summary>
    private SdePointSource PointSource
    {
      get => agd;
      set
      {
        if (value != agd)
        {
          agd = value;
          BeginInvoke(new MethodInvoker(ajv));
        }
      }
    }

    /// <summary>
    /// The batch task is cancelled and waited on before the disposing check, so it also happens on
    /// the finalizer path. The handlers on static events are removed because those events would
    /// otherwise keep this panel reachable.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (age != null)
      {
        aff.CancelAnalysis();
        age.Wait();
      }
      if (disposing)
      {
        BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= new TopCommandChanged_Event(aim);
        GlobalSelection.SelectionEdited -= new ProjectEventHandler(ed);
        ModelEvents.EntityDeleting -= new EventHandler<EntityEventArgs>(aik);
        ModelEvents.EntityEdited -= new EventHandler<EntityEventArgs>(ail);
        ModelEvents.EntityAdded -= new EventHandler<EntityEventArgs>(ai);
        UIEvents.AfterDataProcessing -= new UIEventHandler(uu);
        UIEvents.BeforeDataProcessing -= new UIEventHandler(aij);
        UIEvents.BeforeUIProjectUnloaded -= new UIEventHandler(aii);
        StopAnalysis();
        ahi();
        ge();
        ahh();
        ayg?.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The batch task must end before the owner is cleared, so it cannot work on state this command
    /// no longer owns.
    /// </summary>
    protected override void CloseCommand()
    {
      if (age != null)
      {
        aff.CancelAnalysis();
        age.Wait();
      }
      Brimeto.Vce.Core.Components.Project project = CoreProject;
      if (project != null)
        aia(project).ClearOwner(this);
      base.CloseCommand();
    }

    /// <summary>
    /// Returns 1 without starting anything when the workflow database is missing, there are no
    /// regions, only one region is visible, or no region has points. Otherwise it returns the
    /// region count. For example, 3 regions with one that has points start a run and return 3.
    /// Passing false for releaseExisting keeps the current aff and agc.
    /// </summary>
    private int StartAnalysis(bool releaseExisting = true)
    {
      if (!ScanningWorkflows.Try((Brimeto.Vce.Interfaces.Client.IProject) BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, out var pcDb))
        return 1;
      IList<ValueTuple<IPointCloudRegion, CloudId>> visibleRegions = GetVisibleRegions();
      if (visibleRegions != null)
        visibleRegions = FilterRegions(visibleRegions).ToList();
      if (pcDb != null && visibleRegions != null && visibleRegions.Count > 1 && visibleRegions.Any(RegionHasPoints))
      {
        using (new PostWaitCursor())
        {
          if (aff != null && releaseExisting)
            StopAnalysis();
          // Waiting before replacing agf means only one analysis task is in flight at a time.
          agf?.Wait();
          agf = Task.Run(() => RunAnalysis(pcDb, visibleRegions));
        }
        return visibleRegions.Count;
      }
      return 1;
    }

    /// <summary>
    /// The task is waited on before aff is disposed, so a running analysis never holds a disposed
    /// object.
    /// </summary>
    private void StopAnalysis()
    {
      agf?.Wait();
      aff?.Dispose();
      aff = null;
      foreach (Cloud cloud in agc)
        ((HandleObject) cloud).Dispose();
      agc.Clear();
    }

    /// <summary>
    /// afh remembers the last loaded file name, so repeat calls for the same rule set do nothing
    /// unless forced.
    /// </summary>
    private void LoadRuleSet(bool force, bool showError)
    {
      RuleSet selectedRuleSet = SelectedRuleSet;
      if (selectedRuleSet == null)
        return;
      if (!force && selectedRuleSet.RuleSetFileName == afh)
        return;
      string newRuleSetFile = EcogRulesetTool.GetRuleSetPath(selectedRuleSet.RuleSetFileName);
      if (File.Exists(newRuleSetFile))
      {
        afh = selectedRuleSet.RuleSetFileName;
        // Loading is chained after the pending task, so it cannot overlap an analysis that is
        // still running.
        agf = agf.ContinueWith(new Action<Task>(ajw));
        ado.Enabled = false;
        ahe();
        ado.Focus();
        return;
      }
      // afh is cleared so that the next call tries the missing file again, and the controls are
      // re-enabled because nothing will load.
      afh = null;
      adn.Enabled = ado.Enabled = true;
      if (showError)
        VceMessageBox.ShowError(string.Format(StrongTypedStringTable.ExtractPointCmd_RuleSetFileMissing, (object) newRuleSetFile));
    }

    /// <summary>
    /// Removes any segmentation preview before reading, then pauses the view cache around the read.
    /// Returns null when there is no active view cache.
    /// </summary>
    private static IList<ValueTuple<IPointCloudRegion, CloudId>> GetVisibleRegions()
    {
      SegmentationManagerProvider.Provide((Brimeto.Vce.Interfaces.Client.IProject) BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).RemovePreview();
      HoopsViewCache activeViewCache = ExtractionTools.GetActiveViewCache();
      activeViewCache?.PauseCache(0);
      IList<ValueTuple<IPointCloudRegion, CloudId>> list = activeViewCache?.GetVisibleRegions();
      activeViewCache?.PauseCache(1);
      return list;
    }

    /// <summary>
    /// Drops regions with classification 6. Pole and sign rule sets then keep only classification
    /// 8. The result is lazy and is evaluated by the caller.
    /// </summary>
    private IEnumerable<ValueTuple<IPointCloudRegion, CloudId>> FilterRegions(IEnumerable<ValueTuple<IPointCloudRegion, CloudId>> regions)
    {
      regions = regions.Where(x => x.Item1.Classification != 6).AsEnumerable();
      if (SelectedRuleSet is PoleRuleSet || SelectedRuleSet is SignRuleSet)
        regions = regions.Where(x => x.Item1.Classification == 8).AsEnumerable();
      return regions;
    }

    /// <summary>
    /// Regions whose classification has no layer name are grouped under the empty key. A cloud
    /// appears at most once per layer. Dictionary.Add throws if two enum values map to the same
    /// layer id.
    /// </summary>
    private Dictionary<string, List<CloudId>> GroupCloudsByLayer(IEnumerable<ValueTuple<IPointCloudRegion, CloudId>> regions)
    {
      Dictionary<int, string> layerNames = new Dictionary<int, string>();
      foreach (ClassificationOutdoorType type in Enum.GetValues(typeof (ClassificationOutdoorType)))
        layerNames.Add(GetLayerId(type), b.GetLayerName(type));
      Dictionary<string, List<CloudId>> cloudsByLayer = new Dictionary<string, List<CloudId>>();
      foreach (ValueTuple<IPointCloudRegion, CloudId> region in regions)
      {
        IPointCloudRegion pointCloudRegion = region.Item1;
        CloudId cloudId = region.Item2;
        string key = "";
        string str;
        if (layerNames.TryGetValue(pointCloudRegion.Classification, out str))
          key = str;
        List<CloudId> cloudIdList;
        if (!cloudsByLayer.TryGetValue(key, out cloudIdList))
          cloudsByLayer.Add(key, cloudIdList = new List<CloudId>());
        if (!cloudIdList.Contains(cloudId))
          cloudIdList.Add(cloudId);
      }
      return cloudsByLayer;
    }

    private static int GetLayerId(ClassificationOutdoorType type)
    {
      return new ClassificationClassDetails().GetLayerId(type);
    }

    /// <summary>
    /// Returns an empty name for types with no string of their own.
    /// </summary>
    private static string GetClassificationName(ClassificationOutdoorType type)
    {
      switch (type)
      {
        case ClassificationOutdoorType.Ground:
          return StrongTypedStringTable.ExtractPointCmd_Ground;
        case ClassificationOutdoorType.Buildings:
          return StrongTypedStringTable.ExtractPointCmd_Buildings;
        case ClassificationOutdoorType.PolesSigns:
          return StrongTypedStringTable.ExtractPointCmd_PolesSigns;
        case ClassificationOutdoorType.HighVegetation:
          return StrongTypedStringTable.ExtractPointCmd_HighVegetation;
        case ClassificationOutdoorType.PowerLines:
          return StrongTypedStringTable.ExtractPointCmd_PowerLines;
        default:
          return "";
      }
    }

    /// <summary>
    /// Names are joined in enum order with the culture's list separator and a space, for example
    /// "Ground, Buildings". An empty name before any text is dropped instead of leaving a leading
    /// separator. With no types, the message stays null.
    /// </summary>
    private void ShowClassifications(IEnumerable<ClassificationOutdoorType> types)
    {
      List<ClassificationOutdoorType> list = types.ToList<ClassificationOutdoorType>();
      list.Sort();
      string str1 = CultureInfo.CurrentCulture.TextInfo.ListSeparator + " ";
      string message = (string) null;
      using (List<ClassificationOutdoorType>.Enumerator enumerator = list.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          string str2 = GetClassificationName(enumerator.Current);
          message = string.IsNullOrEmpty(message) ? str2 : message + str1 + str2;
        }
      }
      // The message box is posted so that it opens after the current UI work has finished.
      BeginInvoke(new MethodInvoker(() => VceMessageBox.ShowMessage(message, this.Text)));
    }
  }
}
