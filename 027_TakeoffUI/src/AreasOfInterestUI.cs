using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using Takeoff.Reports;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Core;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.UI.ConstructionCommands;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using UIManager = Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
	{
	/// <summary>
	/// The AreasOfInteresUI is used to specify collections of geometry to be used as
	/// areas of interest when building regions.
	/// </summary>
	public class AreasOfInterestUI : CommandUI
		{
		public AreasOfInterestUI(Brimeto.Vce.UI.Interfaces.ICommand command) : base(command)
			{
			InitializeComponent();
			}

		#region Events

		#region OnLoad

		protected override void OnLoad(EventArgs e)
			{
			base.OnLoad(e);
			ResizeContainerControl();
			UpdateUIElements();
			EnableProjectEvents();
			DigitizeAoiList_Refresh();
			}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
			{
			if(disposing)
				{
				UIManager.BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= OnTopCommandChanged_Event;

				DisableProjectEvents();

				CreateLinePanel.EndLine();

				Project project = ActiveProject;

				UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(OverlayGeometryGUID);

				if(project != null)
					{
					ConstructionCommandsSettings.ProvideObject(project).DefineAreasOfInterestSettings.AoiName	= CreateLinePanel.NameOfLine;
					}

				if(components != null)
					{
					components.Dispose();
					}
				}

			base.Dispose(disposing);
			}

		#endregion

		#region OnTopCommandChanged_Event

		private void OnTopCommandChanged_Event()
			{
			if(UIManager.BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
				{
				EnableProjectEvents();
				DisplayAoiCollectionAsOverlay();
				return;
				}

			DisableProjectEvents();
			UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(OverlayGeometryGUID);
			}

		#endregion

		#region EnableProjectEvents

		/// <summary>
		/// Enable model events for those changes that would affect the data on this
		/// UI panel. Those events are deleting and editing.
		/// </summary>
		private void EnableProjectEvents()
			{
			if(EventsEnabled == false)
				{
				ModelEvents.EntityDeleting += ModelEvents_EntityDeleting;
				ModelEvents.EntityEdited += ModelEvents_EntityEdited;

				EventsEnabled = true;
				}
			}

		#endregion

		#region DisableProjectEvents

		/// <summary>
		/// Disable the model events associated with geometry changes.
		/// </summary>
		private void DisableProjectEvents()
			{
			if(EventsEnabled)
				{
				ModelEvents.EntityDeleting -= ModelEvents_EntityDeleting;
				ModelEvents.EntityEdited -= ModelEvents_EntityEdited;

				EventsEnabled = false;
				}
			}

		#endregion

		#region ActiveProject

		/// <summary>
		/// The core project of the current project, or null if there is none
		/// </summary>
		private Project ActiveProject
			{
			get
				{
				UIProject project = UIManager.BrimetoOffice.TheOffice.CurrentProject;

				if(project == null)
					{
					return null;
					}

				return project.VceCoreProject;
				}
			}

		#endregion

		#region ToolClick

		internal void ToolClick(ToolClickEventArgs e)
			{
			if(e.Tool.Key == BoundaryButtonTool.Key)
				{
				UIManager.BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("", new object[0]);
				return;
				}

			if(e.Tool.Key == AreaofLiearButtonTool.Key)
				{
				UIManager.BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("", new object[0]);
				return;
				}

			if(e.Tool.Key == LinearButtonTool.Key)
				{
				UIManager.BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("", new object[0]);
				}
			}

		#endregion

		#region ModelEvents_EntityDeleting

		/// <summary>
		/// When an AOI collection is deleted, remove it from the active list.
		/// Okay to modify the Model within this event delegate as the program will
		/// traverse the list of handlers while this function is executing.
		/// </summary>
		/// <param name="sender">Source of event</param>
		/// <param name="e">Event arguments</param>
		private void ModelEvents_EntityDeleting(object sender, EntityEventArgs e)
			{
			Project activeProject;

			if(e.Project is Project == false)
				{
				return;
				}

			// This UI panel is active on a single project at a time, so only be
			// concerned with this project's events
			activeProject = e.Project as Project;

			TakeoffSettings takeOffSettings = TakeoffSettings.ProvideObject(activeProject);

			// Is this one of the AOI collections in use for this project?
			if(takeOffSettings.AOI_Collections.Contains(e.EntitySerialNumber))
				{
				AreasOfInterestUI.AoiCollectionElement foundElement = null;

				foreach(AreasOfInterestUI.AoiCollectionElement element in AoiListBox.Items)
					{
					if(element.SerialNumber == e.EntitySerialNumber)
						{
						foundElement = element;
						break;
						}
					}

				if(foundElement != null)
					{
					AoiListBox.Items.Remove(foundElement);
					}
				}

			UpdateUIElements();
			}

		#endregion

		#region ModelEvents_EntityEdited

		/// <summary>
		/// When an AOI collection is edited, refresh the rendering to show this change.
		/// </summary>
		/// <param name="sender">Source of event</param>
		/// <param name="e">Event arguments</param>
		private void ModelEvents_EntityEdited(object sender, EntityEventArgs e)
			{
			if((e.Project is Project) == false)
				{
				return;
				}

			bool removeOverlay = false;

			TakeoffSettings takeOffSettings = TakeoffSettings.ProvideObject(ActiveProject);

			if(e.EntitySerialNumber == takeOffSettings.AOI_CollectionSerial)
				{
				removeOverlay = true;
				}

			// Is this one of the AOI collections in use for this project? If so, it is
			// likely to have had a name changed and would want the overlay to be
			// removed to prevent the "old" name from being presented to the user
			if(takeOffSettings.AOI_Collections.Contains(e.EntitySerialNumber))
				{
				removeOverlay = true;
				}

			if(removeOverlay)
				{
				UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(OverlayGeometryGUID);
				DigitizeAoiList_Refresh();
				}

			UpdateUIElements();
			}

		#endregion

		#region DigitizeAoiList_Refresh

		/// <summary>
		/// Refreshes the list box with a list of current Areas Of Interest
		/// </summary>
		private void DigitizeAoiList_Refresh()
			{
			UserSelection selection   = TakeoffSettings.ProvideObject(ActiveProject).AOI_Collections;
			uint          aoiSerialNo = DigitizeAoiList_GetSelectedSerialNumber();

			AoiListBox.Items.Clear();

			foreach(UserSelection selectionGroup in selection)
				{
				AoiListBox.Items.Add(new AoiCollectionElement(selectionGroup));
				}

			DigitizeAoiList_SetSelectedSerialNumber(aoiSerialNo);
			}

		#endregion

		#region DigitizeAoiList_GetSelectedSerialNumber

		/// <summary>
		/// Retrieves the selected serial number from the list box
		/// </summary>
		/// <returns>The serial number, or 0 if nothing is selected</returns>
		private uint DigitizeAoiList_GetSelectedSerialNumber()
			{
			AoiCollectionElement element = AoiListBox.SelectedItem as AoiCollectionElement;

			return element == null ? 0 : element.SerialNumber;
			}

		#endregion

		#region DigitizeAoiList_GetSelectedAoiCollection

		/// <summary>
		/// Retrieves the selected AOI from the list
		/// </summary>
		/// <returns>the AOI or null if none selected or not found</returns>
		private UserSelection DigitizeAoiList_GetSelectedAoiCollection()
			{
			uint selectedSerialNo = DigitizeAoiList_GetSelectedSerialNumber();

			return selectedSerialNo == 0 ? null : ActiveProject.Concordance.Lookup(selectedSerialNo) as UserSelection;
			}

		#endregion

		#region DigitizeAoiList_SetSelectedSerialNumber

		/// <summary>
		/// Sets the selected serial number in the list box
		/// </summary>
		/// <param name="serialNo">Serial number to select, or 0 to select none</param>
		private void DigitizeAoiList_SetSelectedSerialNumber(uint serialNo)
			{
			foreach(AoiCollectionElement element in AoiListBox.Items)
				{
				if(serialNo == element.SerialNumber)
					{
					AoiListBox.SelectedItem = element;
					return;
					}
				}
			}

		#endregion

		#region DigitizeTab_Validate

		/// <summary>
		/// Clear the status and check the on-screen values before making any changes.
		/// This allows the user to correct the entries before anything is done.
		/// </summary>
		/// <param name="isAppending">true if we need to add to AOI, false to remove from</param>
		/// <param name="aoiCollection">The selected AOI collection</param>
		/// <returns>true if members are selected</returns>
		private bool DigitizeTab_Validate(bool isAppending, UserSelection aoiCollection)
			{
			StatusProvider.SetError(this, string.Empty);

			StatusProvider.SetError(AoiListBox, string.Empty);

			StatusProvider.SetError(MembershipList, string.Empty);

			lblOutput.Text = string.Empty;

			lblOutput.Refresh();

			// Something must be selected
			if(MembershipList.SelectedMembers(ActiveProject).Count > 0)
				{
				return true;
				}

			StatusProvider.SetError(MembershipList,
									AssemblyContext.GetResourceString("VCE.Error.NoObjectSelected", true));
			return false;
			}

		#endregion

		#region DigitizeTab_Analyse

		/// <summary>
		/// Given the collection and its contents, analyse their validity
		/// </summary>
		/// <param name="aoiCollection">The AOI we are editing</param>
		/// <param name="selectedMembers">The member(s) we are editing</param>
		/// <param name="isDigitized">true if the members were just digitized, which skips the node and closure checks</param>
		private void DigitizeTab_Analyse(UserSelection aoiCollection, ICollectionOfEntities selectedMembers, bool isDigitized)
			{
			int numberAdded		= 0; // objects previously not in the AOI list that were added
			int numberOpen		= 0; // objects that are not closed
			int numberNotAdded	= 0; // objects that are not added as they are already present in the AOI list
			int numberOmitted	= 0; // objects that are omitted as they are not linear or have no nodes

			foreach(ISnapIn item in selectedMembers)
				{
				IPolyseg polyLine = item as IPolyseg;

				if(polyLine == null)
					{
					++numberOmitted;
					continue;
					}

				Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg = polyLine.ComputePolySeg();

				if(polySeg == null)
					{
					++numberOmitted;
					continue;
					}

				if(!isDigitized)
					{
					if(polySeg.NumberOfNodes == 0)
						{
						++numberOmitted;
						continue;
						}

					if(!polySeg.IsClosed)
						{
						++numberOpen;
						continue;
						}
					}

				// Not already added, so add it
				if(aoiCollection.Contains(item.SerialNumber))
					{
					++numberNotAdded;
					continue;
					}

				aoiCollection.Add(item.SerialNumber);
				++numberAdded;
				}

			string message = string.Format(
							AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00020", true),
							numberAdded,
							aoiCollection.Name,
							aoiCollection.Count);

			if(numberOmitted > 0 || numberOpen > 0 || numberNotAdded > 0)
				{
				message += "\r\n";

				if(numberOmitted > 0)
					{
					message += string.Format(AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00030", true), numberOmitted);
					}

				if(numberOpen > 0)
					{
					message += string.Format(AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00040", true), numberOpen);
					}

				if(numberNotAdded > 0)
					{
					message += string.Format(AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00050", true), numberNotAdded);
					}

				message += "\r\n";
				}

			TakeoffSettings takeOffSettings = TakeoffSettings.ProvideObject(ActiveProject);

			// Do the collections overlap one another?
			if(OverlapDetector.DetectOverlaps(takeOffSettings.RegionBuilderGapTolerance,
											  takeOffSettings.AOI_Collections))
				{
				message += "\r\n";
				message += AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00060", true);
				message += "\r\n";
				}

			lblOutput.Text = message;
			lblOutput.Refresh();
			}

		#endregion

		#region DigitizeTab_AnalyseNotIn

		/// <summary>
		/// Removes the members from the collection and reports the outcome
		/// </summary>
		/// <param name="aoiCollection">The AOI we are editing</param>
		/// <param name="selectedMembers">The member(s) we are editing</param>
		private void DigitizeTab_AnalyseNotIn(UserSelection aoiCollection, ICollectionOfEntities selectedMembers)
			{
			int numberRemoved	= 0; // objects removed from AOI
			int numberNotFound	= 0; // objects that weren't found in the AOI list

			foreach(ISnapIn item in selectedMembers)
				{
				if(aoiCollection.Contains(item.SerialNumber))
					{
					aoiCollection.Remove(item.SerialNumber);
					++numberRemoved;
					}
				else
					{
					++numberNotFound;
					}
				}

			string message = string.Format(
							AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00070", true),
							numberRemoved,
							aoiCollection.Name,
							aoiCollection.Count);

			if(numberNotFound > 0)
				{
				message += "\r\n";
				message += string.Format(AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00080", true), numberNotFound);
				message += "\r\n";
				}

			lblOutput.Text = message;
			lblOutput.Refresh();
			}

		#endregion

		#region DigitizeTab_HandleMembershipChange

		private void DigitizeTab_HandleMembershipChange(bool isAppending)
			{
			StatusProvider.SetError(MembershipList, string.Empty);

			UserSelection		aoiCollection	= DigitizeAoiList_GetSelectedAoiCollection();

			if(aoiCollection == null)
				{
				return;
				}

			if(DigitizeTab_Validate(isAppending, aoiCollection) == false)
				{
				return;
				}

			ICollectionOfEntities	selectedMembers = MembershipList.SelectedMembers(ActiveProject);

			using(PostWaitCursor temp = new PostWaitCursor())
				{
				ITransactionControl oTrans = ActiveProject.TransactionManager;

				oTrans.AddBeginMark(CommandGranularity.Bubble, AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00100", true));

				using(TransactMethodCall oBeginEndTrans = new TransactMethodCall((ITransactionCollector)oTrans))
					{
					if(isAppending)
						{
						DigitizeTab_Analyse(aoiCollection, selectedMembers, false);
						}
					else
						{
						DigitizeTab_AnalyseNotIn(aoiCollection, selectedMembers);
						}

					oBeginEndTrans.Commit();
					}

				oTrans.AddEndMark(CommandGranularity.Bubble);
				}
			}

		#endregion

		#region Cancel_Click

		private void Cancel_Click(object sender, EventArgs e)
			{
			CloseCommand();
			}

		#endregion

		#region DigitizeCollapsedChanged

		private void OnDigitizeCollapsed(object sender, CancelableGroupEventArgs e)
			{
			if(e.Group.SettingsResolved.ShowExpansionIndicator == false)
				{
				e.Cancel = true; // can't collapse digitize option
				return;
				}

			ConstructionCommandsSettings.DefineAreasOfInterest repository	= ConstructionCommandsSettings.ProvideObject(ActiveProject).DefineAreasOfInterestSettings;
			string                groupKey                      = e.Group.Key;

			if(groupKey == "")
				{
				repository.SelectionCollapsed = true;
				}
			else if(groupKey == AssemblyKeys.DefinePanelKey)
				{
				repository.DigitizeCollapsed = true;
				}
			}

		#endregion

		#region DigitizeExpanded

		private void OnDigitizeExpanded(object sender, GroupEventArgs e)
			{
			ConstructionCommandsSettings.DefineAreasOfInterest repository = ConstructionCommandsSettings.ProvideObject(ActiveProject).DefineAreasOfInterestSettings;

			string                groupKey                      = e.Group.Key;

			if(groupKey == "")
				{
				repository.SelectionCollapsed = false;
				}
			else if(groupKey == AssemblyKeys.DefinePanelKey)
				{
				repository.DigitizeCollapsed = false;
				}
			}

		#endregion

		#region DigitizeTab_AddToCollection

		private void DigitizeTab_AddToCollection(object sender, EventArgs e)
			{
			DigitizeTab_HandleMembershipChange(true);
			}

		#endregion

		#region DigitizeTab_RemoveFromCollection

		private void DigitizeTab_RemoveFromCollection(object sender, EventArgs e)
			{
			DigitizeTab_HandleMembershipChange(false);
			}

		#endregion

		#region CreateAoiCollection

		/// <summary>
		/// Creates an AOI collection with a given name
		/// </summary>
		/// <param name="aoiName">The name of the AOI collection to be created</param>
		/// <returns>The created AOI collection</returns>
		private UserSelection CreateAoiCollection(string aoiName)
			{
			if(aoiName == null || aoiName.Length <= 0)
				{
				return null;
				}

			UserSelection newAoiCollection = null;

			StaticSelectionCollection gemSelects = ActiveProject.GetMemberContainer(MandatoryContainers.GemSelects) as StaticSelectionCollection;
			TakeoffSettings takeOffSettings = TakeoffSettings.ProvideObject(ActiveProject);

			ITransactionControl oTransMgr = ActiveProject.TransactionManager;

			oTransMgr.AddBeginMark(CommandGranularity.Bubble, AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00110", true));

			using(TransactMethodCall oBeginEndTrans = new TransactMethodCall((ITransactionCollector)oTransMgr))
				{
				newAoiCollection = gemSelects.Add(typeof(UserSelection).GUID) as UserSelection;
				newAoiCollection.Name = aoiName;
				takeOffSettings.AOI_Collections.Add(newAoiCollection.SerialNumber);
				oBeginEndTrans.Commit();
				}

			oTransMgr.AddEndMark(CommandGranularity.Bubble);

			return newAoiCollection;
			}

		#endregion

		#region DeleteAoiCollection

		/// <summary>
		/// Deletes an Aoi Collection
		/// </summary>
		/// <param name="aoiCollection">The aoi collection we need to delete</param>
		private void DeleteAoiCollection(UserSelection aoiCollection)
			{
			StaticSelectionCollection	gemSelects	  = ActiveProject.GetMemberContainer(MandatoryContainers.GemSelects) as StaticSelectionCollection;
			TakeoffSettings				takeOffSettings = TakeoffSettings.ProvideObject(ActiveProject);

			ITransactionControl transMan = ActiveProject.TransactionManager;

			transMan.AddBeginMark(CommandGranularity.Bubble, AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00120", true));

			using(TransactMethodCall oBeginEndTrans = new TransactMethodCall((ITransactionCollector)transMan))
				{
				takeOffSettings.AOI_Collections.Remove(aoiCollection.SerialNumber);
				gemSelects.Remove(aoiCollection.SerialNumber);
				oBeginEndTrans.Commit();
				}

			transMan.AddEndMark(CommandGranularity.Bubble);
			}

		#endregion

		#region UpdateAoiCollectionName

		/// <summary>
		/// Just change the name of the provided AOI collection
		/// </summary>
		/// <param name="aoiCollection">the collection to modify</param>
		/// <param name="newName">the new name for the collection</param>
		private void UpdateAoiCollectionName(UserSelection aoiCollection, string newName)
			{
			ActiveProject.GetMemberContainer(MandatoryContainers.GemSelects);

			ITransactionControl transMan = ActiveProject.TransactionManager;

			transMan.AddBeginMark(CommandGranularity.Bubble, AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00130", true));

			using(TransactMethodCall oBeginEndTrans = new TransactMethodCall((ITransactionCollector)transMan))
				{
				aoiCollection.Name = newName;

				oBeginEndTrans.Commit();
				}

			transMan.AddEndMark(CommandGranularity.Bubble);
			}

		#endregion

		#region AoiList_Add

		/// <summary>
		/// The user has clicked on the New button to create a new AOI.
		/// We pop-up the dialog allowing the user to enter a name that will then be used
		/// to create an AOI.
		/// </summary>
		/// <param name="sender">Source of event</param>
		/// <param name="e">Event arguments</param>
		private void ButtonAoiList_New_Click(object sender, EventArgs e)
			{
			AoiListBox.ClearSelected();

			//Remove existing Graphics
			UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(OverlayGeometryGUID);

			DigitizeAoiList_Refresh();

			AoiNameDlg fred = new AoiNameDlg();

			if(fred.ShowDialog(UIManager.BrimetoOffice.TheOffice.MainWindow) == DialogResult.Cancel)
				{
				return;
				}

			UserSelection newAoiCollection = CreateAoiCollection(fred.AoiName);

			if(newAoiCollection == null)
				{
				return;
				}

			DigitizeAoiList_Refresh();
			DigitizeAoiList_SetSelectedSerialNumber(newAoiCollection.SerialNumber);

			string message = string.Format(AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00140", true), fred.AoiName);

			lblOutput.Text = message;
			lblOutput.Refresh();
			}

		#endregion

		#region AoiList_Delete

		/// <summary>
		/// User has clicked on the Delete button to delete an AOI
		/// </summary>
		/// <param name="sender">Source of event</param>
		/// <param name="e">Event arguments</param>
		private void ButtonAoiList_Delete_Click(object sender, EventArgs e)
			{
			UserSelection aoiCollection = DigitizeAoiList_GetSelectedAoiCollection();

			if(aoiCollection == null)
				{
				return;
				}

			DeleteAoiCollection(aoiCollection);

			DigitizeAoiList_Refresh();
			UpdateUIElements();

			//Remove existing Graphics
			UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(OverlayGeometryGUID);

			string message = string.Format(AssemblyContext.GetResourceString("TheGemServer:DeleteSuccessful", true), aoiCollection.Name);

			lblOutput.Text = message;
			lblOutput.Refresh();
			}

		#endregion

		#region DrawRegionList

		/// <summary>
		/// Draws the list of regions in the HOOPS screen
		/// </summary>
		/// <param name="rb">Region Builder</param>
		private void DrawRegionList(RegionBuilder rb)
			{
			// Remove any overlays that may exist
			UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(OverlayGeometryGUID);

			Project vceProj = ActiveProject;

			// Validate inputs
			if(rb == null || vceProj == null)
				{
				return;
				}

			//Create a new OverlayBag
			Brimeto.Vce.GraphicsEngine.OverlayBag overlayBag = new Brimeto.Vce.GraphicsEngine.OverlayBag(OverlayGeometryGUID);

			byte PolyShadeTransparency = 50;

			int  PolyShadeColourArgb = Color.OrangeRed.ToArgb();

			IModel3DCompSettings Model3DTolerances = Model3DCompSettings.ProvideSettingsObject(vceProj);

			//Now add the CSPs to the overlay bag
			drawRegionList(overlayBag, rb.Regions(), PolyShadeTransparency, PolyShadeColourArgb, Model3DTolerances);

			//Display the gathered geometry in the HOOPS View
			UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(new Guid[] { DisplayWindow.HoopsPlanViewGUID }, overlayBag);
			}

		/// <summary>
		///   <para>Recursive method to generate graphics to mark out polysegs and regions</para>
		/// </summary>
		/// <param name="overlayBag"></param>
		/// <param name="regionList"></param>
		/// <param name="triangleShadeTransparency"></param>
		/// <param name="triangleShadeColourArgb"></param>
		/// <param name="vceModel3DTolerances"></param>
		private void drawRegionList(
			Brimeto.Vce.GraphicsEngine.OverlayBag overlayBag
			, ReadOnlyCollection<Brimeto.Vce.Geometry.Region.Region> regionList
			, byte triangleShadeTransparency
			, Int32 triangleShadeColourArgb
			, IModel3DCompSettings vceModel3DTolerances)
			{
			Debug.Assert(regionList != null);

			Int32 shadeColour;

			if(regionList == null
			   || regionList.Count <= 0)
				{
				return;
				}

			shadeColour = 50;

			foreach(Brimeto.Vce.Geometry.Region.Region region in regionList)
				{
				Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg;

				// Clear the CommonEdge flags, as they may have not been computed or be incorrect,
				// and the flattener depends upon them
				region.ClearCommonEdgeFlag();

				// Fetch the flattened polyseg for this region
				// We flatten so as to see the region in 2D space. We are not throwing away
				// the data, just computing what it looks like temporarily for display
				polySeg = Brimeto.Vce.Geometry.Region.RegionFlattener.Flatten(region);

				// only the AOI boundaries are drawn
				if(polySeg != null && RegionAOI.GetID(polySeg) != 0)
					{
					// Use the settings for the project we are drawing. We cannot just use the settings
					// for the first project open in this instance of CNA otherwise we may render the "wrong"
					// interplation for linearising curves

					Brimeto.Vce.Geometry.PolySeg.PolySeg polySegLinearized = polySeg.Linearize(vceModel3DTolerances.HorzProximityTolerance,
																vceModel3DTolerances.VertProximityTolerance,
																vceModel3DTolerances.MaximumSegmentLength,
																shadeColour,
																null,
																false,
																(byte)0);
					List<Brimeto.Vce.Geometry.Point3D> points = new List<Brimeto.Vce.Geometry.Point3D>();
					Brimeto.Vce.Geometry.PolySeg.Node.Node node = polySegLinearized.FirstNode;

					while(node != null)
						{
						points.Add(node.Point);
						node = node.Next;
						}

					int transparency = (int)(Math.Abs(255 - triangleShadeTransparency) / 255.0 * 100.0);

					if(transparency > 75)
						{
						transparency = 75;
						}

					overlayBag.AddPolygon(Brimeto.Vce.Graphics.FillStyle.Solid,
										triangleShadeColourArgb, //Line Colour for the Poly
										triangleShadeColourArgb, //Fill Colour for the poly
										points.ToArray(), //The points to connect
										points.Count, //Number of items in the array
										Convert.ToByte(transparency));
					}

				drawRegionList(overlayBag, region.ChildRegions(), triangleShadeTransparency, triangleShadeColourArgb, vceModel3DTolerances);
				}
			}

		#endregion

		#region DisplayAoiCollectionAsOverlay

		/// <summary>
		/// Converts the current AoiCollections into regions and then draws them
		/// </summary>
		private void DisplayAoiCollectionAsOverlay()
			{
			UserSelection aoiCollection = DigitizeAoiList_GetSelectedAoiCollection();

			if(aoiCollection == null)
				{
				return;
				}

			RegionBuilder rb = RegionAOI.BuildAOIRegions(ActiveProject, aoiCollection);

			DrawRegionList(rb);
			}

		#endregion

		#region AoiList_DoubleClick

		/// <summary>
		/// This method is for changing the name of an AOI.
		/// </summary>
		/// <param name="sender">May be object</param>
		/// <param name="e">Event arguments</param>
		private void AoiList_DoubleClick(object sender, System.EventArgs e)
			{
			UserSelection aoiCollection = DigitizeAoiList_GetSelectedAoiCollection();

			if(aoiCollection == null)
				{
				return;
				}

			// If the user cancels the rename operation then there is no need to do anything
			AoiNameDlg popup = new AoiNameDlg(aoiCollection.Name);

			if(popup.ShowDialog(UIManager.BrimetoOffice.TheOffice.MainWindow) == DialogResult.Cancel)
				{
				return;
				}

			string message;
			string oldName = aoiCollection.Name;

			UpdateAoiCollectionName(aoiCollection, popup.AoiName);

			DigitizeAoiList_Refresh();

			message = string.Format(AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:00150", true), oldName, aoiCollection.Name);
			lblOutput.Text = message;
			lblOutput.Refresh();
			}

		#endregion AoiList_DoubleClick

		#region UpdateUIElements

		private void UpdateUIElements()
			{
			bool flag = DigitizeAoiList_GetSelectedAoiCollection() != null;
			ButtonExcludeMembers.Enabled = flag;
			ButtonIncludeMembers.Enabled = flag;
			ButtonAoiList_Delete.Enabled = flag;
			ButtonCreateFromLine.Enabled = flag;
			}

		#endregion

		#region AoiListBox_SelectedIndexChanged

		private void AoiListBox_SelectedIndexChanged(object sender, EventArgs e)
			{
			StatusProvider.SetError(AoiListBox, string.Empty);
			UpdateUIElements();
			DisplayAoiCollectionAsOverlay();
			}

		#endregion

		#region CreateLinePanel_Resize

		private void CreateLinePanel_Resize(object sender, EventArgs e)
			{
			if(IsResizing)
				{
				// The execution is postponed until the processor is idle
				this.BeginInvoke(new MethodInvoker(ResizeContainerControl));
				}
			}

		#endregion

		#region ResizeContainerControl

		private void ResizeContainerControl()
			{
			if(ControlGroupVariableCreation.Size.Height != CreateLinePanel.Size.Height)
				{
				ControlGroupVariableCreation.Size = new Size(ControlGroupVariableCreation.Size.Width, CreateLinePanel.Size.Height);
				}
			}

		#endregion

		#region ValidateCreationProperties

		private bool ValidateCreationPropertiesHandler()
			{
			//Check whether something is selected
			if(AoiListBox.SelectedIndex < 0)
				{
				StatusProvider.SetError(AoiListBox, AssemblyContext.GetResourceString("TheGemServer:DefineAreasOfInterset:AoiNotSelected", true));
				return true;
				}

			return false;
			}

		#endregion

		#region ApplyCreationProperties

		private void ApplyCreationPropertiesHandler(Brimeto.Vce.Interfaces.SnapIn.ISnapIn newEntity)
			{
			UserSelection aoiCollection = DigitizeAoiList_GetSelectedAoiCollection();

			TransientSelection newMembers = TransientSelection.NewSelection(ActiveProject);

			newMembers.Add(newEntity.SerialNumber);

			DigitizeTab_Analyse(aoiCollection, newMembers, true);
			}

		#endregion

		#region StartDigitioze

		private void StartDigitioze(object sender, EventArgs e)
			{
			UserSelection aoiCollection = DigitizeAoiList_GetSelectedAoiCollection();

			if(aoiCollection != null)
				{
				IUiCommandProcessor oICommandManager = UIManager.BrimetoOffice.TheOffice.CommandProcessor;
				oICommandManager.ExecuteCommand(Startup.StandardAoi.CommandStruc.UniqueIndex, new object[] { aoiCollection.Name });
				}
			}

		#endregion

		#endregion

		#region Designer Generated Code

		#region Variables

		private Brimeto.Vce.UI.Controls.StatusProvider						StatusProvider;
		private System.ComponentModel.IContainer							components;
		private UltraExplorerBar											AoiListPanel;
		private UltraExplorerBarContainerControl							ControlGroupAoiList;
		private System.Windows.Forms.Button									ButtonAoiList_New;
		private System.Windows.Forms.Button									ButtonAoiList_Delete;
		private UltraExplorerBarContainerControl							ControlGroupMembership;
		private System.Windows.Forms.Label									lblOutput;
		private System.Windows.Forms.Button									ButtonExcludeMembers;
		private System.Windows.Forms.Button									ButtonIncludeMembers;
		private MemberSelection												MembershipList;
		private System.Windows.Forms.Label									label2;
		private System.Windows.Forms.ListBox								AoiListBox;
		private UltraExplorerBarContainerControl							ControlGroupVariableCreation;
		private CreateLinePanel												CreateLinePanel;
		private UltraExplorerBarContainerControl							ControlGroupExperimental;
		private System.Windows.Forms.Button									ButtonCreateFromLine;
		private Infragistics.Win.UltraWinToolbars.ButtonTool				BoundaryButtonTool;
		private Infragistics.Win.UltraWinToolbars.ButtonTool				AreaofLiearButtonTool;
		private Infragistics.Win.UltraWinToolbars.ButtonTool				LinearButtonTool;
		private bool IsResizing = false;
		private Guid OverlayGeometryGUID = Guid.Empty;
		private bool EventsEnabled = false;

		#endregion

		#region InitializeComponent

		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreasOfInterestUI));
			Infragistics.Win.Appearance Explorer_appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ControlGroupAoiList_Group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ControlGroupMembership_Group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ControlGroupExperimental_Group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ControlGroupVariableCreation_Group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			this.ControlGroupAoiList = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.AoiListBox = new System.Windows.Forms.ListBox();
			this.ButtonAoiList_New = new System.Windows.Forms.Button();
			this.ButtonAoiList_Delete = new System.Windows.Forms.Button();
			this.ControlGroupMembership = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.lblOutput = new System.Windows.Forms.Label();
			this.ButtonIncludeMembers = new System.Windows.Forms.Button();
			this.ButtonExcludeMembers = new System.Windows.Forms.Button();
			this.MembershipList = new Brimeto.Vce.UI.Controls.MemberSelection();
			this.label2 = new System.Windows.Forms.Label();
			this.ControlGroupExperimental = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.ButtonCreateFromLine = new System.Windows.Forms.Button();
			this.ControlGroupVariableCreation = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.CreateLinePanel = new Brimeto.Vce.UI.Controls.CreateLinePanel();
			this.StatusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
			this.AoiListPanel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.ButtonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AoiListPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			resources.ApplyResources(this.ButtonPanel, "");
			// 
			// Cancel
			// 
			resources.ApplyResources(this.Cancel, "");
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// Ok
			// 
			resources.ApplyResources(this.Ok, "");
			// 
			// ControlGroupAoiList
			// 
			this.ControlGroupAoiList.Controls.Add(this.AoiListBox);
			this.ControlGroupAoiList.Controls.Add(this.ButtonAoiList_New);
			this.ControlGroupAoiList.Controls.Add(this.ButtonAoiList_Delete);
			resources.ApplyResources(this.ControlGroupAoiList, "ControlGroupAoiList");
			this.ControlGroupAoiList.Name = "ControlGroupAoiList";
			// 
			// AoiListBox
			// 
			resources.ApplyResources(this.AoiListBox, "AoiListBox");
			this.AoiListBox.DisplayMember = "Name";
			this.AoiListBox.FormattingEnabled = true;
			this.AoiListBox.Name = "AoiListBox";
			this.AoiListBox.Sorted = true;
			this.AoiListBox.SelectedIndexChanged += new System.EventHandler(this.AoiListBox_SelectedIndexChanged);
			this.AoiListBox.DoubleClick += new System.EventHandler(this.AoiList_DoubleClick);
			// 
			// ButtonAoiList_New
			// 
			resources.ApplyResources(this.ButtonAoiList_New, "ButtonAoiList_New");
			this.ButtonAoiList_New.Name = "ButtonAoiList_New";
			this.ButtonAoiList_New.UseVisualStyleBackColor = true;
			this.ButtonAoiList_New.Click += new System.EventHandler(this.ButtonAoiList_New_Click);
			// 
			// ButtonAoiList_Delete
			// 
			resources.ApplyResources(this.ButtonAoiList_Delete, "ButtonAoiList_Delete");
			this.ButtonAoiList_Delete.Name = "ButtonAoiList_Delete";
			this.ButtonAoiList_Delete.UseVisualStyleBackColor = true;
			this.ButtonAoiList_Delete.Click += new System.EventHandler(this.ButtonAoiList_Delete_Click);
			// 
			// ControlGroupMembership
			// 
			this.ControlGroupMembership.Controls.Add(this.lblOutput);
			this.ControlGroupMembership.Controls.Add(this.ButtonIncludeMembers);
			this.ControlGroupMembership.Controls.Add(this.ButtonExcludeMembers);
			this.ControlGroupMembership.Controls.Add(this.MembershipList);
			this.ControlGroupMembership.Controls.Add(this.label2);
			resources.ApplyResources(this.ControlGroupMembership, "ControlGroupMembership");
			this.ControlGroupMembership.Name = "ControlGroupMembership";
			// 
			// lblOutput
			// 
			resources.ApplyResources(this.lblOutput, "lblOutput");
			this.lblOutput.BackColor = System.Drawing.Color.Transparent;
			this.lblOutput.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblOutput.Name = "lblOutput";
			// 
			// ButtonExcludeMembers
			// 
			resources.ApplyResources(this.ButtonExcludeMembers, "ButtonExcludeMembers");
			this.ButtonExcludeMembers.Name = "ButtonExcludeMembers";
			this.ButtonExcludeMembers.UseVisualStyleBackColor = true;
			this.ButtonExcludeMembers.Click += new System.EventHandler(this.DigitizeTab_RemoveFromCollection);
			// 
			// ButtonIncludeMembers
			// 
			resources.ApplyResources(this.ButtonIncludeMembers, "ButtonIncludeMembers");
			this.ButtonIncludeMembers.Name = "ButtonIncludeMembers";
			this.ButtonIncludeMembers.UseVisualStyleBackColor = true;
			this.ButtonIncludeMembers.Click += new System.EventHandler(this.DigitizeTab_AddToCollection);
			// 
			// MembershipList
			// 
			resources.ApplyResources(this.MembershipList, "MembershipList");
			this.MembershipList.AssumeCtrlAtStart = false;
			this.MembershipList.BackColor = System.Drawing.Color.Transparent;
			this.MembershipList.Name = "MembershipList";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// ControlGroupExperimental
			// 
			this.ControlGroupExperimental.Controls.Add(this.ButtonCreateFromLine);
			resources.ApplyResources(this.ControlGroupExperimental, "ControlGroupExperimental");
			this.ControlGroupExperimental.Name = "ControlGroupExperimental";
			// 
			// ButtonCreateFromLine
			// 
			resources.ApplyResources(this.ButtonCreateFromLine, "ButtonCreateFromLine");
			this.ButtonCreateFromLine.Name = "ButtonCreateFromLine";
			this.ButtonCreateFromLine.UseVisualStyleBackColor = true;
			this.ButtonCreateFromLine.Click += new System.EventHandler(this.StartDigitioze);
			// 
			// ControlGroupVariableCreation
			// 
			this.ControlGroupVariableCreation.Controls.Add(this.CreateLinePanel);
			resources.ApplyResources(this.ControlGroupVariableCreation, "ControlGroupVariableCreation");
			this.ControlGroupVariableCreation.Name = "ControlGroupVariableCreation";
			// 
			// CreateLinePanel
			// 
			resources.ApplyResources(this.CreateLinePanel, "CreateLinePanel");
			this.CreateLinePanel.AutoIncrementName = true;
			this.CreateLinePanel.BackColor = System.Drawing.Color.Transparent;
			this.CreateLinePanel.Name = "CreateLinePanel";
			this.CreateLinePanel.StatusProvider = this.StatusProvider;
			this.CreateLinePanel.UseCreationCaption = true;
			this.CreateLinePanel.UseElevation = false;
			this.CreateLinePanel.ValidateCreationProperties += new Brimeto.Vce.UI.Controls.CreateLinePanel.ValidateCreationPropertiesHandler(this.ValidateCreationPropertiesHandler);
			this.CreateLinePanel.ApplyCreationProperties += new Brimeto.Vce.UI.Controls.CreateLinePanel.ApplyCreationPropertiesHandler(this.ApplyCreationPropertiesHandler);
			this.CreateLinePanel.SizeChanged += new System.EventHandler(this.CreateLinePanel_Resize);
			// 
			// AoiListPanel
			// 
			this.AoiListPanel.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
			this.AoiListPanel.AnimationEnabled = false;
			Explorer_appearance.Cursor = System.Windows.Forms.Cursors.Default;
			this.AoiListPanel.Appearance = Explorer_appearance;
			this.AoiListPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.AoiListPanel.Controls.Add(this.ControlGroupAoiList);
			this.AoiListPanel.Controls.Add(this.ControlGroupMembership);
			this.AoiListPanel.Controls.Add(this.ControlGroupVariableCreation);
			this.AoiListPanel.Controls.Add(this.ControlGroupExperimental);
			resources.ApplyResources(this.AoiListPanel, "AoiListPanel");
			ControlGroupAoiList_Group.Container = this.ControlGroupAoiList;
			ControlGroupAoiList_Group.Key = "";
			ControlGroupAoiList_Group.Settings.ContainerHeight = 120;
			ControlGroupAoiList_Group.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			ControlGroupAoiList_Group.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			resources.ApplyResources(ControlGroupAoiList_Group, "");
			ControlGroupMembership_Group.Container = this.ControlGroupMembership;
			ControlGroupMembership_Group.Key = "";
			ControlGroupMembership_Group.Settings.ContainerHeight = 230;
			resources.ApplyResources(ControlGroupMembership_Group, "");
			ControlGroupExperimental_Group.Container = this.ControlGroupExperimental;
			ControlGroupExperimental_Group.Key = "";
			ControlGroupExperimental_Group.Settings.ContainerHeight = 40;
			ControlGroupExperimental_Group.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			resources.ApplyResources(ControlGroupExperimental_Group, "");
			ControlGroupVariableCreation_Group.Container = this.ControlGroupVariableCreation;
			ControlGroupVariableCreation_Group.Key = "";
			ControlGroupVariableCreation_Group.Settings.ContainerHeight = 200;
			resources.ApplyResources(ControlGroupVariableCreation_Group, "");
			this.AoiListPanel.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
				ControlGroupAoiList_Group,
				ControlGroupMembership_Group,
				ControlGroupExperimental_Group,
				ControlGroupVariableCreation_Group});
			this.AoiListPanel.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
			this.AoiListPanel.GroupSettings.ItemAreaInnerMargins.Left = 3;
			this.AoiListPanel.GroupSettings.ItemAreaInnerMargins.Right = 3;
			this.AoiListPanel.GroupSettings.ItemAreaInnerMargins.Top = 3;
			this.AoiListPanel.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
			this.AoiListPanel.GroupSettings.ItemAreaOuterMargins.Left = 0;
			this.AoiListPanel.GroupSettings.ItemAreaOuterMargins.Right = 0;
			this.AoiListPanel.GroupSettings.ItemAreaOuterMargins.Top = 0;
			this.AoiListPanel.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			this.AoiListPanel.GroupSpacing = 4;
			this.AoiListPanel.Margins.Bottom = 4;
			this.AoiListPanel.Margins.Left = 4;
			this.AoiListPanel.Margins.Right = 4;
			this.AoiListPanel.Margins.Top = 4;
			this.AoiListPanel.Name = "AoiListPanel";
			this.AoiListPanel.SettingsKey = "";
			this.AoiListPanel.ShowDefaultContextMenu = false;
			this.AoiListPanel.TabStop = false;
			this.AoiListPanel.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
			this.AoiListPanel.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.OnDigitizeCollapsed);
			this.AoiListPanel.GroupExpanded += new Infragistics.Win.UltraWinExplorerBar.GroupExpandedEventHandler(this.OnDigitizeExpanded);
			// 
			// AreasOfInterestUI
			// 
			resources.ApplyResources(this, "");
			this.CancelButton = this.Cancel;
			this.Controls.Add(this.AoiListPanel);
			this.Name = "AreasOfInterestUI";
			this.Controls.SetChildIndex(this.ButtonPanel, 0);
			this.Controls.SetChildIndex(this.AoiListPanel, 0);
			this.ButtonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.AoiListPanel)).EndInit();
			this.ResumeLayout(false);

			}

		#endregion

		#endregion

		#region Infrastructure

		/// <summary>
		/// List box entry for an AOI collection
		/// </summary>
		private class AoiCollectionElement
			{
			private uint            serialNumber;
			private string          aoiName;
			private UserSelection   aoiCollection;

			/// <summary>
			/// Serial number of the AOI collection
			/// </summary>
			public uint SerialNumber
				{
				get
					{
					return serialNumber;
					}
				}

			/// <summary>
			/// Name of the AOI collection
			/// </summary>
			public string Name
				{
				get
					{
					return aoiName + " - " + string.Format(AssemblyContext.GetResourceString("TheGemServer:00000:ObjectsOfInterest", true), aoiCollection.Count);
					}
				}

			public AoiCollectionElement(UserSelection aoiCollection)
				{
				this.aoiCollection = aoiCollection;
				this.aoiName = aoiCollection.Name;
				this.serialNumber = aoiCollection.SerialNumber;
				}
			}

		#endregion
		}
	}
