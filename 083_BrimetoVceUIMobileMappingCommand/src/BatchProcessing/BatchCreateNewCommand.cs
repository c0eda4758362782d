/*
 * Adds a new mobile-mapping batch file to the current project's batch container as one undoable
 * step, then recalculates the project and refreshes the explorer. The command is enabled whenever
 * a project is open and is tied to the batch-processing license feature.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Sdk.Properties;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Coordinates.CoordinateTransformation;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.MobileMapping.Batch;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.BatchProcessing
{
  [Command, Guid("77FD2CE6-38F0-46B6-9F79-65902BE22ED8")]
  public class BatchCreateNewCommand : CommandBase, ICommandIconExtension
  {
    #region ICommandExtension Members
    public override string Key { get { return StrongTable.BatchCreateNew_Key; } }
    public override string Caption { get { return StrongTable.BatchCreateNewFile_Caption; } }
    public override string Category { get { return ToolCategoryStrings.Tools; } }
    public override string CommandName { get { return StrongTable.BatchCreateNew_CommandName; } }
    public override IRasterBitmap ImageSmall { get { return null; } }
    public override void Execute(params object[] Parameters)
    {
      Project currentProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
      // Create a batch file with associated mission
      MobileMappingBatchContainer batchContainer = MobileMappingBatchContainer.GetUniqueInstance(currentProject);
      ITransactionControl transactionControl = currentProject.TransactionManager;
      // The begin mark here and the end mark after the using block bracket the creation, so undo
      // treats it as a single member-level edit with this caption.
      transactionControl.AddBeginMark(CommandGranularity.Member, StringTable.MobileMappingBatchFile_Project_Edit);
      using (TransactMethodCall tmc = new TransactMethodCall(transactionControl))
      {
        MobileMappingBatchFile.CreateInstance(batchContainer);
        // Commit is reached only when CreateInstance returns without throwing.
        tmc.Commit();
      }
      transactionControl.AddEndMark(CommandGranularity.Member);
      // Recalculation and the explorer refresh run after the transaction is closed, so they
      // include the newly created batch file.
      currentProject.Calculate(true);
      ExplorerData.TheExplorer.UpdateData();
    }
    public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
    {
      // Unlike the mission command, this needs no selection, only an open project.
      Tool.SharedProps.Enabled = (CurrentProject != null);
    }
    /// <summary>
    /// A new array is built on each read, holding the one batch-processing feature.
    /// </summary>
    public override Brimeto.Vce.License.Feature[] LicenseCodes
    {
      get
      {
        return new Brimeto.Vce.License.Feature[]
               {
                 Brimeto.Vce.License.Feature.BatchProcessing
               };
      }
    }
    #endregion
  }
}
