/*
 * Shows one batch file as a project explorer node whose children are nodes for the batch missions
 * the file contains. The constructor sets the node's text, sort order and icon. Child nodes are
 * made either all at once by Populate or one at a time by OnEntityAdded when a mission appears
 * that belongs to this file. Items of the file that are not missions never get a node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Batch;
using Brimeto.Vce.ExceptionHandling;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.GE;
using Brimeto.Vce.Interfaces.GE.Imaging;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;

using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer.Batch
{
  public class MobileMappingBatchFileNode : ItemBase<MobileMappingBatchFile>
  {
    public override bool HasChildren
    {
      get
      {
        // True as soon as the file holds at least one mission, whether or not child nodes exist
        // yet.
        return this.entity.OfType<MobileMappingBatchMission>().Any<MobileMappingBatchMission>();
      }
    }

    public MobileMappingBatchFileNode(IExplorerItem parent, MobileMappingBatchFile entity)
      : base(parent, entity)
    {
      // With no Wrapper the node keeps whatever text the base set.
      if (this.Wrapper != null)
        this.Text = this.Wrapper.Description;
      this.Items.SortComparer = (IComparer<IExplorerItem>) new ItemBaseDefaultComparer();
      // The icon is an embedded resource read from the assembly that defines
      // MobileMappingBatchContainerNode, through the raster bitmap service resolved from the
      // server's lifetime scope.
      this.Image = ((IRasterBitmapService) ((IManageLifetimeScope) Server.TheServer).ResolveService<IRasterBitmapService>()).LoadBitmapFromStream(typeof (MobileMappingBatchContainerNode).Assembly.GetManifestResourceStream("Brimeto.Vce.UI.MobileMappingCommands.Icons.batch_icon.ico"), true);
    }

    public override void Populate()
    {
      // Appends one node per mission without clearing Items first; the SortComparer set in the
      // constructor orders them.
      using (IEnumerator<MobileMappingBatchMission> enumerator = this.entity.OfType<MobileMappingBatchMission>().GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          MobileMappingBatchMission current = enumerator.Current;
          this.Items.Add((IExplorerItem) new MobileMappingBatchMissionNode((IExplorerItem) this, current));
        }
      }
    }

    public override bool OnEntityAdded(ISnapIn newEntity)
    {
      // Entities that are not batch mission members return false and skip the base handling.
      if (!(newEntity is IMobileMappingBatchMissionMember))
        return false;
      MobileMappingBatchMission batchMission = newEntity as MobileMappingBatchMission;
      // Adds a node only when the node is already expanded or filled, the mission's batch file has
      // this file's serial number, and no existing child wraps an equal mission.
      if (batchMission != null && (this.Expanded || this.Items.Count > 0) && batchMission.MyBatchFile.SerialNumber == this.Entity.SerialNumber && !this.Items.Select<IExplorerItem, ISnapIn>((Func<IExplorerItem, ISnapIn>) (x => x.Entity)).OfType<MobileMappingBatchMission>().Contains<MobileMappingBatchMission>(batchMission))
      {
        this.Items.Add((IExplorerItem) new MobileMappingBatchMissionNode((IExplorerItem) this, batchMission));
        return true;
      }
      // A mission that was not added leaves an empty node collapsed before the base handling runs.
      if (batchMission != null && this.Items.Count == 0)
        this.Expanded = false;
      return base.OnEntityAdded(newEntity);
    }
  }
}
