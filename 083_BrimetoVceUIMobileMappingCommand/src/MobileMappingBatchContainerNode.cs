/*
 * Shows the project's batch files as a root node in the mobile mapping area of the project
 * explorer. Each property read fetches the single batch container for the current project. The
 * node is visible at construction if the container holds any runs, missions or files. Populate and
 * OnEntityAdded create child nodes only for batch files. Children are ordered by their serial
 * numbers compared as strings, and the context menu offers the import and show-details commands
 * when they can be created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Batch;
using Brimeto.Vce.Interfaces.GE.Imaging;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Extensions;
using Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer.Batch;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands
{
	[RootNode(ProjectExplorerPosition.MobileMapping)]
	[Guid("A58D7489-7D0F-4C1E-9610-9F431C420913")]
	public class MobileMappingBatchContainerNode : ItemBase<ISnapIn>, IComparer<IExplorerItem>
	{
		public MobileMappingBatchContainerNode(IExplorerItem parent)
			: base(parent, null)
		{
			Text = StringTable.ResourceManager.GetString("MobileMappingBatchContainerNode.Text");
			Image = Server.TheServer.ResolveService<IRasterBitmapService>().LoadBitmapFromStream(typeof(MobileMappingBatchContainerNode).Assembly.GetManifestResourceStream("Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer.Batch.MobileMappingBatchContainerNode.bmp"), true);
			// Visibility is set once here from the container's contents; later, OnEntityAdded sets
			// it to true when a batch file arrives.
			Visible = HasChildren;
			Items.SortComparer = this;
		}

		MobileMappingBatchContainer MobileMappingBatchContainer
		{
			get
			{
				// This is fetched again on every access, so HasChildren may call GetUniqueInstance
				// up to three times.
				return MobileMappingBatchContainer.GetUniqueInstance(ExplorerData.TheExplorer.Project);
			}
		}

		#region IComparer<IExplorerItem> Members

		int IComparer<IExplorerItem>.Compare(IExplorerItem a, IExplorerItem b)
		{
			// A null item becomes an empty string, so Helpers.CompareId still decides the order
			// instead of this method throwing.
			var strA = a != null ? a.SerialNumber.ToString() : string.Empty;
			var strB = b != null ? b.SerialNumber.ToString() : string.Empty;
			return Helpers.CompareId(strA, strB);
		}

		#endregion

		public override bool HasChildren
		{
			get
			{
				// Any of the three entry types counts, and the checks stop at the first type
				// found.
				if (MobileMappingBatchContainer.OfType<MobileMappingBatchRun2>().Any())
					return true;
				if (MobileMappingBatchContainer.OfType<MobileMappingBatchMission>().Any())
					return true;
				return MobileMappingBatchContainer.OfType<MobileMappingBatchFile>().Any();
			}
		}

		public override void Populate()
		{
			foreach (var batchFile in MobileMappingBatchContainer.OfType<MobileMappingBatchFile>())
			{
				Items.Add(new MobileMappingBatchFileNode(this, batchFile));
			}
		}

		public override bool OnEntityAdded(ISnapIn entity)
		{
			if(entity is MobileMappingBatchFile)
			{
				var batchFileNode = new MobileMappingBatchFileNode(this, entity as MobileMappingBatchFile);
				Visible = true;
				// A node is added directly only when the children are already showing or built.
				// Otherwise the new node is discarded, and a later Populate reads the file from
				// the container.
				if (Expanded || Items.Count > 0)
				{
					Items.Add(batchFileNode);
				}
				else
				{
					Expanded = false;
				}
				// Returning true here keeps the base class from also handling a batch file.
				return true;
			}
			return base.OnEntityAdded(entity);
		}

		public override void AddContextMenuItems(System.Windows.Forms.Menu.MenuItemCollection menu)
		{
			// Commands are looked up by key, and a key for which CreateItem returns null is
			// skipped.
			var commands = new List<string> { "Brimeto.Vce.MobileMapping.Batch.ImportBatchCommand", "Brimeto.Vce.MobileMapping.Batch.ShowDetailsCommand" };
			foreach (var command in commands)
			{
				var item = CommandMenuItem.CreateItem(command);
				if (item != null)
					menu.Add(item.ToWinformMenuItem());
			}
		}
	}
}
