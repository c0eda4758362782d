/*
 * Provides a command panel that moves selected entities from one layer onto a layer whose
 * Protected flag is set, optionally naming unnamed lines after the target layer. Picking an entity
 * selects every member of its layer, or with Shift held toggles just that entity, and then picking
 * a layer from the list moves those selected members that sit on the entity's layer inside one
 * transaction and reports the count. Load fills the layer list and model event handlers keep it
 * current, but those handlers are attached only while this command is the host's top command. The
 * checkbox state is read from options on load and written back on dispose.
 */
using Layer = Brimeto.Vce.Core.Components.Layer;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Takeoff.Reports;
using Brimeto.DiskIO;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UI;

namespace Takeoff.UI
{
	public class StandardizeLayersUI : CommandUI
	{
		private StatusProvider statusProvider;
		private IContainer components;
		private UltraExplorerBarContainerControl explorerBarContainer;
		private UltraExplorerBar explorerBar;
		private SelectEntity entitySelector;
		private Label selectEntityLabel;
		private ListBox layerList;
		private Label selectLayerLabel;
		private RichTextBox statusBox;
		private TableLayoutPanel tableLayout;
		private ToolTip toolTip;
		/// <summary>
		/// Guards SubscribeEvents and UnsubscribeEvents so the model and UI handlers are attached
		/// at most once and removed only when attached.
		/// </summary>
		private bool eventsSubscribed;
		private CheckBox replaceEntityStyleCheckBox;
		/// <summary>
		/// Ribbon button created for this command; its key is what ToolClick compares against.
		/// </summary>
		private ButtonTool ribbonButton;

		public StandardizeLayersUI(ICommand cmd)
			: base(cmd)
		{
			InitializeComponent();
			Init_RibbonToolButton();
			// Attached for the panel's whole lifetime and detached in Dispose; it switches the
			// other event subscriptions on and off.
			BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += OnTopCommandChanged;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			LoadOptions();
			statusBox.Text = "";
			// Fills the layer list even if events are not yet subscribed, so the panel shows
			// content on first display.
			Load();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= OnTopCommandChanged;
				UnsubscribeEvents();
				if (components != null)
				{
					components.Dispose();
				}
				// Persists the checkbox state so the next panel opens with the same choice.
				SaveOptions();
			}
			base.Dispose(disposing);
		}

		private Project VceProject
		{
			get
			{
				// Null when no project is open; every caller checks for null before using it.
				UIProject uiProject = BrimetoOffice.TheOffice.CurrentProject;
				if (uiProject == null)
				{
					return null;
				}
				return uiProject.VceCoreProject;
			}
		}

		internal void ToolClick(ToolClickEventArgs e)
		{
			// Only this panel's own ribbon button runs the command; clicks on other tools are
			// ignored here.
			if (e.Tool.Key == this.ribbonButton.Key)
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(AppCmd.StandardizeLayers.Id);
		}

		private void Init_RibbonToolButton()
		{
			ICommand command = null;
			// The key is the command key plus a suffix, so each command's ribbon button gets a
			// distinct key.
			ribbonButton = new ButtonTool(((IBaseCommand)base.Command).Key + "_RibbonTools");
			command = (ICommand)BrimetoOffice.TheOffice.CommandProcessor.CommandList[AppCmd.StandardizeLayers.Id];
			((ToolPropsBase)ribbonButton.SharedProps).AppearancesSmall.Appearance.Image = command.ImageSmall.ToBitmap(transparentLastRow: true);
			((ToolPropsBase)ribbonButton.SharedProps).Caption = command.CleanCaption();
			// Hands the button to the command so the host can place it on the ribbon.
			base.Command.InternalTools = new ToolBase[1] { ribbonButton };
		}

		/// <summary>
		/// Keeps model handlers attached only while this command is on top, so edits made under
		/// other commands do not update this list.
		/// </summary>
		private void OnTopCommandChanged()
		{
			if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(base.Command))
			{
				SubscribeEvents();
			}
			else
			{
				UnsubscribeEvents();
			}
		}

		private void SubscribeEvents()
		{
			if (BrimetoOffice.Initialized && !eventsSubscribed)
			{
				UIEvents.UIProjectLoaded += OnProjectLoaded;
				ModelEvents.EntityEdited += OnEntityEdited;
				ModelEvents.EntityAdded += OnEntityAdded;
				ModelEvents.EntityDeleting += OnEntityDeleting;
				eventsSubscribed = true;
				ModelEvents.ProjectUnloaded += new EventHandler(this.OnProjectUnloaded);
				// Reloads the list because layer changes made while the handlers were detached
				// were never seen.
				Load();
			}
		}

		private void UnsubscribeEvents()
		{
			if (eventsSubscribed)
			{
				ModelEvents.EntityAdded -= OnEntityAdded;
				UIEvents.UIProjectLoaded -= OnProjectLoaded;
				ModelEvents.EntityEdited -= OnEntityEdited;
				ModelEvents.EntityDeleting -= OnEntityDeleting;
				ModelEvents.ProjectUnloaded -= new EventHandler(this.OnProjectUnloaded);
				eventsSubscribed = false;
			}
		}

		private void LoadOptions()
		{
			replaceEntityStyleCheckBox.Checked = OptionsManager.GetBool(Option.StandardizeLayersReplaceEntityStyle.Key, defValue: true);
		}

		private void SaveOptions()
		{
			OptionsManager.SetValue(Option.StandardizeLayersReplaceEntityStyle.Key, replaceEntityStyleCheckBox.Checked);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof (StandardizeLayersUI));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			UltraExplorerBarGroup ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
			this.explorerBarContainer = new UltraExplorerBarContainerControl();
			this.tableLayout = new TableLayoutPanel();
			this.replaceEntityStyleCheckBox = new CheckBox();
			this.selectEntityLabel = new Label();
			this.layerList = new ListBox();
			this.statusBox = new RichTextBox();
			this.entitySelector = new SelectEntity();
			this.selectLayerLabel = new Label();
			this.explorerBar = new UltraExplorerBar();
			this.statusProvider = new StatusProvider(this.components);
			this.toolTip = new ToolTip(this.components);
			this.ButtonPanel.SuspendLayout();
			this.tableLayout.SuspendLayout();
			((ISupportInitialize) this.explorerBar).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources((object) this.ButtonPanel, "ButtonPanel");
			resources.ApplyResources((object) this.Cancel, "Cancel");
			this.Cancel.Click += new EventHandler(this.OnCancelClick);
			resources.ApplyResources((object) this.Ok, "Ok");
			this.Ok.Click += new EventHandler(this.OnOkClick);
			this.explorerBarContainer.Controls.Add((Control) this.tableLayout);
			resources.ApplyResources((object) this.explorerBarContainer, "_self_");
			this.explorerBarContainer.Name = "_self_";
			resources.ApplyResources((object) this.tableLayout, "StandardizeLayersGroup");
			this.tableLayout.Controls.Add((Control) this.replaceEntityStyleCheckBox, 0, 0);
			this.tableLayout.Controls.Add((Control) this.selectEntityLabel, 0, 1);
			this.tableLayout.Controls.Add((Control) this.selectLayerLabel, 0, 3);
			this.tableLayout.Controls.Add((Control) this.layerList, 0, 4);
			this.tableLayout.Controls.Add((Control) this.statusBox, 0, 5);
			this.tableLayout.Controls.Add((Control) this.entitySelector, 0, 2);
			this.tableLayout.Name = "StandardizeLayersGroup";
			resources.ApplyResources((object) this.replaceEntityStyleCheckBox, "ReplaceEntityStyle");
			this.replaceEntityStyleCheckBox.Name = "ReplaceEntityStyle";
			this.replaceEntityStyleCheckBox.UseVisualStyleBackColor = true;
			resources.ApplyResources((object) this.selectEntityLabel, "SelectEntityLabel");
			this.selectEntityLabel.BackColor = Color.Transparent;
			this.selectEntityLabel.Name = "SelectEntityLabel";
			resources.ApplyResources((object) this.selectLayerLabel, "SelectLayerLabel");
			this.selectLayerLabel.BackColor = Color.Transparent;
			this.selectLayerLabel.Name = "SelectLayerLabel";
			this.toolTip.SetToolTip((Control) this.selectLayerLabel, resources.GetString("SelectLayerLabel.ToolTip"));
			this.layerList.DisplayMember = "Name";
			resources.ApplyResources((object) this.layerList, "LayerCombo");
			this.layerList.FormattingEnabled = true;
			this.layerList.Name = "LayerCombo";
			this.layerList.Sorted = true;
			this.layerList.SelectedIndexChanged += new EventHandler(this.OnLayerSelected);
			resources.ApplyResources((object) this.statusBox, "StatusBox");
			this.statusBox.BackColor = SystemColors.Control;
			this.statusBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.statusBox.DetectUrls = false;
			this.statusBox.ForeColor = SystemColors.ControlText;
			this.statusBox.Name = "StatusBox";
			this.statusBox.ReadOnly = true;
			this.statusBox.TabStop = false;
			resources.ApplyResources((object) this.entitySelector, "EntitySelector");
			this.entitySelector.AutoSelect = false;
			this.entitySelector.AutoTabInGrid = false;
			this.entitySelector.BackColor = Color.Transparent;
			this.entitySelector.BackColorTextBox = SystemColors.Window;
			this.entitySelector.CursorStyle = CursorStyle.Pick;
			this.entitySelector.IncludeTypeDescription = true;
			this.entitySelector.Name = "EntitySelector";
			this.entitySelector.ReadOnly = true;
			this.entitySelector.TabsNeeded = 0;
			this.entitySelector.ValueChanged += new ValueChangedEventHandler(this.OnEntitySelected);
			resources.ApplyResources((object) this.explorerBar, "bar");
			ultraExplorerBarGroup1.Container = this.explorerBarContainer;
			ultraExplorerBarGroup1.Settings.ContainerHeight = 99;
			resources.ApplyResources((object) ultraExplorerBarGroup1, "Choices");
			this.explorerBar.Groups.AddRange(new UltraExplorerBarGroup[1]
			{
				ultraExplorerBarGroup1
			});
			this.explorerBar.GroupSettings.Style = GroupStyle.ControlContainer;
			this.explorerBar.GroupSpacing = 4;
			this.explorerBar.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
			this.explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
			this.explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 3;
			this.explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 3;
			this.explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 3;
			this.explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
			this.explorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
			this.explorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
			this.explorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
			this.explorerBar.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			this.explorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
			this.explorerBar.AnimationEnabled = false;
			appearance1.Cursor = Cursors.Default;
			this.explorerBar.Appearance = appearance1;
			this.explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.explorerBar.Controls.Add((Control) this.explorerBarContainer);
			this.explorerBar.Margins.Bottom = 4;
			this.explorerBar.Margins.Left = 4;
			this.explorerBar.Margins.Right = 4;
			this.explorerBar.Margins.Top = 4;
			this.explorerBar.Name = "bar";
			this.explorerBar.Scrollbars = ScrollbarStyle.Never;
			this.explorerBar.SettingsKey = "";
			this.explorerBar.ShowDefaultContextMenu = false;
			this.explorerBar.TabStop = false;
			this.explorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
			this.Controls.Add((Control) this.explorerBar);
			resources.ApplyResources((object) this, "_self_");
			this.Name = "_self_";
			this.Controls.SetChildIndex((Control) this.ButtonPanel, 0);
			this.Controls.SetChildIndex((Control) this.explorerBar, 0);
			this.AcceptButton = (IButtonControl) this.Ok;
			this.CancelButton = (IButtonControl) this.Cancel;
			this.ButtonPanel.ResumeLayout(false);
			this.tableLayout.ResumeLayout(false);
			this.tableLayout.PerformLayout();
			((ISupportInitialize) this.explorerBar).EndInit();
			this.ResumeLayout(false);
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			CloseCommand();
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			CloseCommand();
		}

		private void OnEntitySelected(object sender, ValueChangedEventArgs e)
		{
			// Both error markers are cleared first so a stale message never survives a new pick.
			statusProvider.SetError(entitySelector, string.Empty);
			statusProvider.SetError(layerList, string.Empty);
			// Serial number 0 means the selector is empty; the global selection is cleared to
			// match.
			if (entitySelector.SerialNumber == 0)
			{
				GlobalSelection.Clear();
				return;
			}
			if (VceProject == null)
			{
				return;
			}
			IViewMember viewMember = VceProject.Concordance.Lookup(entitySelector.SerialNumber) as IViewMember;
			if (viewMember == null)
			{
				statusProvider.SetError(entitySelector, AssemblyContext.GetResourceString("SelectEntityError1", true));
				return;
			}
			statusBox.Text = "";
			// The layer is fetched from the project's layer container using the member's layer
			// serial number.
			Layer layer = (Layer)((LayerCollection)VceProject.GetMemberContainer(MandatoryContainers.Layers))[viewMember.Layer];
			string text = String.Format(AssemblyContext.GetResourceString("CountMembersInLayerText", true), new object[2] { layer.Members.Length, layer.Name });
			// Shift builds a selection one entity at a time instead of taking the whole layer.
			bool flag = Control.ModifierKeys == Keys.Shift;
			if (flag)
			{
				ToggleSelection(entitySelector.SerialNumber);
			}
			else
			{
				SelectLayerMembers(layer);
			}
			if (layer.Protected)
			{
				text = text + "\r\n" + AssemblyContext.GetResourceString("ProtectedLayer", true);
			}
			statusBox.AppendText(text + "\r\n");
			statusBox.ScrollToCaret();
			// Clears the list choice; the SelectedIndexChanged this raises reaches
			// OnLayerSelected, which returns at the null SelectedItem check without moving
			// anything.
			layerList.SelectedIndex = -1;
			if (!flag)
			{
				// Focus moves to the list only after a whole-layer pick, so Shift-picking can
				// continue in the drawing.
				layerList.Focus();
			}
		}

		private void OnLayerSelected(object sender, EventArgs e)
		{
			statusProvider.SetError(entitySelector, string.Empty);
			statusProvider.SetError(layerList, string.Empty);
			if (entitySelector.SerialNumber == 0)
			{
				statusProvider.SetError(entitySelector, AssemblyContext.GetResourceString("SelectEntityError2", true));
				return;
			}
			if (VceProject == null)
			{
				return;
			}
			IViewMember viewMember = VceProject.Concordance.Lookup(entitySelector.SerialNumber) as IViewMember;
			if (viewMember == null)
			{
				statusProvider.SetError(entitySelector, AssemblyContext.GetResourceString("SelectEntityError3", true));
				return;
			}
			Layer layer = VceProject.Concordance.Lookup(viewMember.Layer) as Layer;
			if (layer == null)
			{
				return;
			}
			Layer layer2 = layerList.SelectedItem as Layer;
			if (layer2 == null)
			{
				return;
			}
			// Layers are compared by name, so picking the entity's own layer is rejected rather
			// than moving members onto it.
			if (layer.Name == layer2.Name)
			{
				statusProvider.SetError(layerList, AssemblyContext.GetResourceString("StandardizeLayersStatus8", true));
				layerList.SelectedIndex = -1;
			}
			else
			{
				ChangeLayer(layer, layer2, replaceEntityStyleCheckBox.Checked);
			}
		}

		private void ChangeLayer(Layer layer1, Layer layer2, bool replaceItemStyle)
		{
			ITransactionControl transactionManager = VceProject.TransactionManager;
			// The begin and end marks bracket the edits under the command's caption; Commit and
			// AddEndMark are reached only if ChangeLayerCore returns without throwing.
			transactionManager.AddBeginMark(CommandGranularity.Normal, base.Command.Caption);
			using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
			{
				ChangeLayerCore(layer1, layer2, replaceItemStyle);
				transactMethodCall.Commit();
			}
			transactionManager.AddEndMark(CommandGranularity.Normal);
		}

		private void ChangeLayerCore(Layer layer1, Layer layer2, bool replaceItemStyle)
		{
			IEditLockReasonCollection editLockReasonCollection = null;
			int num = 0;
			Project project = VceProject;
			if (project == null)
			{
				return;
			}
			// Doubles as the switch and the counter: 0 turns line naming off, while 1 turns it on
			// and is the first number used.
			int nameIndex = replaceItemStyle ? 1 : 0;
			// Captured before any member moves so the digit width stays the same for every name in
			// this run.
			int layer1MemberCount = layer1.Members.Length;
			IEnumerator enumerator = ((IEnumerable)GlobalSelection.SelectedMembers(project)).GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ISnapIn snapIn = (ISnapIn)enumerator.Current;
					IEditLockReasonCollection allLocks = EditLockingManager.GetAllLocks(project, snapIn);
					// Locked members are skipped and their lock reasons merged into one collection
					// for a single message at the end.
					if (!allLocks.IsEmpty)
					{
						if (editLockReasonCollection == null)
						{
							editLockReasonCollection = allLocks;
						}
						else
						{
							editLockReasonCollection.Add(allLocks);
						}
					}
					else if (ChangeMemberLayer(layer1, layer2, snapIn, layer1MemberCount, ref nameIndex))
					{
						num++;
					}
				}
			}
			finally
			{
				// Disposes the enumerator the same way a foreach loop would.
				if (enumerator is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			// The count includes only members actually moved, not skipped or locked ones.
			string text = String.Format(AssemblyContext.GetResourceString("StandardizeLayersResult", true), num, layer1.Name, layer2.Name);
			statusBox.AppendText(text + "\r\n");
			if (editLockReasonCollection != null && !editLockReasonCollection.IsEmpty)
			{
				statusBox.AppendText(Environment.NewLine + EditLockingHelper.GetMessage(editLockReasonCollection) + Environment.NewLine);
			}
			statusBox.ScrollToCaret();
			// After the move the selection, selector and list are reset so the next operation
			// starts from a fresh entity pick.
			GlobalSelection.Clear();
			entitySelector.Clear(InputMethod.Programmatic);
			layerList.SelectedIndex = -1;
			entitySelector.Focus();
		}

		/// <summary>
		/// Returns true only when the member is a view member on layer1 and was reassigned to
		/// layer2; naming is a side step that never changes the result.
		/// </summary>
		private bool ChangeMemberLayer(Layer layer1, Layer layer2, ISnapIn snapIn, int layer1MemberCount, ref int nameIndex)
		{
			IViewMember viewMember = snapIn as IViewMember;
			if (viewMember == null)
			{
				return false;
			}
			if (viewMember.Layer != layer1.SerialNumber)
			{
				return false;
			}
			viewMember.Layer = layer2.SerialNumber;
			// Only lines with an empty name are named, so existing names are kept and nameIndex
			// advances only when a name is assigned.
			if (nameIndex > 0 && LineUtil.IsLine(snapIn))
			{
				IName named = snapIn as IName;
				if (named != null && named.Name.Length == 0)
				{
					int length = layer1MemberCount.ToString().Length;
					// The number is zero-padded to the digit count of layer1's member total; for
					// 120 members the format is "{0}{1,3:D3}", so target "Walls" with index 7
					// yields "Walls007".
					string text = String.Format("{0}{1," + length + ":D" + length + "}", layer2.Name, nameIndex);
					LineUtil.SetName(snapIn, text);
					nameIndex++;
				}
			}
			return true;
		}

		private void OnProjectLoaded(IProject project, UIEventArgs e)
		{
			layerList.Items.Clear();
			Load();
		}

		private void OnProjectUnloaded(object sender, EventArgs e)
		{
			layerList.Items.Clear();
			entitySelector.Clear(InputMethod.Programmatic);
		}

		private void OnEntityAdded(object sender, EntityEventArgs e)
		{
			// Only layer entities matter here; any other added entity is ignored.
			Layer layer = ((Project)((ProjectEventArgs)e).Project).Concordance.Lookup(e.EntitySerialNumber) as Layer;
			if (layer == null)
			{
				return;
			}
			if (layer.Protected)
			{
				// Same filter as Load: only layers with Protected set are listed.
				layerList.Items.Add(layer);
			}
		}

		private void OnEntityDeleting(object sender, EntityEventArgs e)
		{
			Layer layer = ((Project)((ProjectEventArgs)e).Project).Concordance.Lookup(e.EntitySerialNumber) as Layer;
			if (layer == null)
			{
				return;
			}
			if (layerList.Items.Contains(layer))
			{
				layerList.Items.Remove(layer);
			}
		}

		/// <summary>
		/// Keeps the list in step when an edit flips a layer's Protected flag: it is removed if
		/// cleared and added if set.
		/// </summary>
		private void OnEntityEdited(object sender, EntityEventArgs e)
		{
			Layer layer = ((Project)((ProjectEventArgs)e).Project).Concordance.Lookup(e.EntitySerialNumber) as Layer;
			if (layer == null)
			{
				return;
			}
			if (layerList.Items.Contains(layer))
			{
				if (!layer.Protected)
				{
					layerList.Items.Remove(layer);
				}
			}
			else if (layer.Protected)
			{
				layerList.Items.Add(layer);
			}
		}

		private void Load()
		{
			layerList.Items.Clear();
			if (VceProject == null)
			{
				return;
			}
			// Clears and rebuilds the list from the project's layer container, keeping only layers
			// with Protected set.
			foreach (Layer item in (LayerCollection)VceProject.GetMemberContainer(MandatoryContainers.Layers))
			{
				if (item.Protected)
				{
					layerList.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Replaces the global selection with every member of the given layer.
		/// </summary>
		private void SelectLayerMembers(Layer layer1)
		{
			GlobalSelection.Clear();
			uint[] members = layer1.Members;
			// An empty layer leaves the selection empty, since it was cleared just above.
			if (members.Length == 0)
			{
				return;
			}
			using (var selectionSetAlgebra = GlobalSelection.Items(VceProject))
			{
				selectionSetAlgebra.Union(members, replace: true);
			}
		}

		/// <summary>
		/// Adds the entity to the global selection if absent and removes it if present; 0 is
		/// ignored as an empty pick.
		/// </summary>
		private void ToggleSelection(uint serialNumber)
		{
			if (serialNumber == 0)
			{
				return;
			}
			ISelectionSetAlgebra selectionSetAlgebra = GlobalSelection.Items(VceProject);
			if (selectionSetAlgebra.Contains(serialNumber))
			{
				selectionSetAlgebra.Remove(serialNumber);
			}
			else
			{
				selectionSetAlgebra.Add(serialNumber);
			}
		}
	}
}
