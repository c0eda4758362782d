/*
 * Defines a hidden, licensed scanning command that builds a new ground-filtered point cloud region
 * from the selected regions. Execute keeps the selected IExposedPointCloudRegion members with more
 * than one point. Under a wait cursor, with the world view's graphics cache paused, it runs
 * CreateGroundFilteredRegion inside a complete-command transaction and shows a progress bar. A
 * cancellation is caught, so the end mark is still added, and the finally block clears the
 * selection and resumes the cache whether or not the work succeeds. UpdateTool enables the tool
 * from the current selection, and Key is the prefix of each resource string.
 */
using System.Linq;
using System.Collections.Generic;

using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Data.Scanning;


using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;

using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.ScanningCommands
{
  [Command]
  [System.Runtime.InteropServices.Guid("6583D0BE-1B62-42BC-BA9F-40A446E0053D")]
  public class GroundExtractionCmd : ScanningCommand, ICommandIconExtension, Brimeto.Vce.License.ILicense
  {
    public GroundExtractionCmd()
    {
      base.UpdateToolOnSelection = false;
    }

    /// <summary>
    /// Key is also the prefix of every resource lookup below; for example Key + "_MenuItem" gives
    /// "GroundExtraction_MenuItem".
    /// </summary>
    public override string Key
    {
      get
      {
        return "GroundExtraction"; // Never localize
      }
    }

    public override string Caption
    {
      get
      {
        return AssemblyContext.GetResourceString(Key + "_TransactionName", false);
      }
    }

    public override string Category
    {
      get
      {
        return ToolCategoryStrings.Hidden;
      }
    }

    public override string CommandName
    {
      get
      {
        return AssemblyContext.GetResourceString(Key + "_MenuItem", false);
      }
    }

    public override IRasterBitmap ImageSmall
    {
      get
      {
        return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small);
      }
    }
    
    public override string HelpTopic
    {
      get
      {
        return "LW6_Group_Ground_Filter";
      }
    }

    public override void Execute(params object[] Parameters)
    {
      Brimeto.Vce.Core.Components.Project p = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

      // prcs is a deferred query, so Count() below and CreateGroundFilteredRegion each enumerate
      // the selection again.
      IEnumerable<IExposedPointCloudRegion> prcs = GlobalSelection.SelectedMembers(p).OfType<IExposedPointCloudRegion>().Where(prc => prc.Integration.PointCount > 1); // not 0 since some lack this as a field.


      if (prcs.Count() == 0) // Wrong selection
        return;
      

      using (PostWaitCursor pwc = new PostWaitCursor())
      {
        // The cast throws if the world container is not a WorldView; it runs before the try, so
        // the finally block is not reached then.
        WorldView view = (WorldView)p.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldContainer); 

        try
        {       
          // Pausing inside the try pairs with the resume in finally, so the cache is resumed even
          // if region creation throws.
          view.PauseGraphicsCache(true);

          // The begin and end marks group the region creation into one complete-command
          // transaction named by Caption.
          p.TransactionManager.AddBeginMark(CommandGranularity.CompleteCommand, this.Caption);

          using (CYRAREX_ProgressBarManager progress = new CYRAREX_ProgressBarManager(AssemblyContext.GetResourceString(Key + "_ProgressDescription", false),string.Empty))
          {
            // Get overall integration
            IExposedPointCloudRegionContainer containerPrimary = ExposedPointCloudRegionContainer.GetInstance(p);
            IExposedPointCloudRegionContainerIntegration container = ExposedPointCloudRegionContainer.GetInstance(p).PrimeIntegration;
         
            try
            {
              // The new region's name comes from the primary container's MakeUniqueRegionName
              // applied to the localized prefix.
              container.CreateGroundFilteredRegion(prcs,
                                                   containerPrimary.MakeUniqueRegionName(AssemblyContext.GetResourceString(Key + "_RegionNamePrefix", false)),
                                                   false,
                                                   CYRAREX_ProgressBarManager.GetProgressUpdater());
            }
            catch (System.OperationCanceledException)
            {
            }
          }

          p.TransactionManager.AddEndMark(CommandGranularity.CompleteCommand);
        }
        finally
        {
          // Deselect everything.
          GlobalSelection.Clear();
          view.PauseGraphicsCache(false); 
        }        
      }
    }

    /// <summary>
    /// Enables the tool only when a project is open, scanning workflows are enabled and at least
    /// one selected member is a PointCloudRegion; the first match returns. Execute filters again by
    /// point count, so an enabled tool can still do nothing.
    /// </summary>
    public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
    {
      if (CurrentProject != null)
      {
        if (ScanningWorkflows.Enabled(CurrentProject.VceCoreProject))
        {
          foreach (ISnapIn snapin in GlobalSelection.SelectedMembers(CurrentProject.VceCoreProject))
          {
            if (snapin is Brimeto.Vce.Data.Scanning.PointCloudRegion)
            {
              Tool.SharedProps.Enabled = true;
              return;
            }
          }
        }
      }

      Tool.SharedProps.Enabled = false;
    }

    public override Brimeto.Vce.License.Feature[] LicenseCodes
    {
      get
      {
        // Each read builds a new one-element array.
        Brimeto.Vce.License.Feature[] codes = new Brimeto.Vce.License.Feature[1];
        codes[0] = Brimeto.Vce.License.Feature.location_model_HoopsCore;
        return codes;
      }
    }
  }
}
