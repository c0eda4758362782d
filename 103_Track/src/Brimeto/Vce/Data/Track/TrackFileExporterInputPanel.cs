using System;
using System.Collections;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.MachineControl;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.Track
{
    /// <summary>
    /// Export input panel: a horizontal alignment picker, an optional vertical alignment display
    /// and a status area. All layout properties are passed through to the inner stack layout.
    /// </summary>
    public class TrackFileExporterInputPanel : ICommandSubControlCodedUI, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, ICommandSubControl, IExportInputDataExt, IExportInputData
    {
        private readonly IStackLayoutAdapter stackLayout;
        private readonly ICollectionOfEntities selection;
        private string statusMessage = null;
        private ITextBlockAdapter statusMessageBlock;
        private string fileName;

        /// <summary>
        /// The picker for the horizontal alignment.
        /// </summary>
        public IUICustomControl<ISelectEntityControl> SelectHorizontalAlignmentControl { get; private set; }

        /// <summary>
        /// Vertical Alignment To Export or NULL.
        /// </summary>
        public ITextBoxAdapterWithStatusMessage VerticalAlignmentToExportIfNamed { get; private set; }

        /// <summary>
        /// The alignment to export.
        /// </summary>
        public IPolyseg HorizontalAlignmentToExport { get; set; }

        /// <summary>
        /// Updates the status message.
        /// </summary>
        /// <param name="message"></param>
        public void SetStatusMessage(string message)
        {
            // The message is kept even before the text block exists, so StatusMessage still
            // returns it.
            this.statusMessage = message;
            if (statusMessageBlock != null)
            {
                statusMessageBlock.Text = this.statusMessage;
            }
        }

        public string StatusMessage => this.statusMessage;

        public TrackFileExporterInputPanel(ICommandControlsService service, Action<string> updateFileName)
        {
            // With no service, no controls are built and stackLayout stays null.
            if (service == null)
            {
                return;
            }

            IBorderAdapter extraControlsBorder;
            extraControlsBorder = null;
            IBorderAdapter statusMessageBorder;
            statusMessageBorder = null;

            //** Layout
            stackLayout = service.CreateStackLayout(CuiOrientation.Vertical,
                a => a.CreateLabeledControl(StringTable.TrackFileExporterInputPanel_TrackFileExporterInputPanel_Pick_an_entity_to_export_to_a__track_file,
                    b => SelectHorizontalAlignmentControl = b.CreateCustomControl<ISelectEntityControl>(uiControl =>
                    {
                        uiControl.Control.ValueChanged += (o, args) =>
                        {
                            // Clear the extra controls first so that a vertical picker left over
                            // from an earlier ProfileView selection is removed whatever is picked
                            // now. The extraControlsBorder local is captured here but assigned by
                            // a later builder in the same layout call, so this handler relies on
                            // the layout having been fully built before the first selection
                            // change.
                            extraControlsBorder.UpdateContent(bs => null);

                            uiControl.Control.StatusMessage = string.Empty;
                            this.SetStatusMessage(string.Empty);
                            var selection = uiControl.Control.Entity;
                            // Reset here because only a ProfileView selection recreates this text
                            // box; without it, errors for the vertical alignment would go to a box
                            // that is no longer shown.
                            this.VerticalAlignmentToExportIfNamed = null;

                            // A null entity also fails this test, so clearing the picker shows the
                            // "cannot be exported" message and resets the alignment to null.
                            if (!(selection is IPolyseg))
                            {
                                uiControl.Control.StatusMessage = StringTable.TrackFileExporterInputPanel_TrackFileExporterInputPanel_The_entity_you_selected_cannot_be_exported_to_a__track_file_;
                                this.HorizontalAlignmentToExport = null;
                                return;
                            }

                            // A ProfileView also gets the vertical alignment display. It passed
                            // the IPolyseg test above, so the assignment below sets the same value
                            // again.
                            var profileView = selection as ProfileView;

                            if (profileView != null)
                            {
                                this.HorizontalAlignmentToExport = profileView;
                                extraControlsBorder.UpdateContent((c) => this.ControlDisplayVerticalPicker(c, profileView));
                            }


                            var ixy = selection as IPolyseg;
                            if (ixy != null)
                            {
                                this.HorizontalAlignmentToExport = ixy;
                            }


                            // Suggest the entity's own name as the file name. An unnamed entity,
                            // or one whose name is null or empty, falls back to the default track
                            // file name below.
                            if (selection is IName ieName)
                            {
                                if (!string.IsNullOrEmpty(ieName.Name))
                                {
                                    updateFileName(ieName.Name);
                                    return;
                                }
                            }

                            updateFileName(StringTable.TrackFileExporterInputPanel_TrackFileExporterInputPanel_TrackFile);
                        };
                    })),


                //** Statusbar styling information/warnings for user
                a => extraControlsBorder = a.CreateBorder(bs => null, CuiBorderConfig.Thin),
                a => statusMessageBorder = a.CreateBorder(b => statusMessageBlock = b.CreateTextBlock(string.Empty, tb => tb.TextWrapping = CuiTextWrapping.Wrap), CuiBorderConfig.Thin));
        }

        /// <summary>
        /// Builds a read-only box that shows the name of the profile view's vertical alignment, or
        /// the "None" text when FindVertical returns null. As a side effect it sets
        /// VerticalAlignmentToExportIfNamed, which SetErrors uses to show vertical errors.
        /// </summary>
        private IUIElementAdapter ControlDisplayVerticalPicker(ICommandControlsService a, ProfileView profileView)
        {
            return a.CreateStackLayout(CuiOrientation.Vertical,
                b => b.CreateLabeledControl(StringTable.TrackFileExporterInputPanel_VerticalAlignmentPicker_Vertical_alignment_to_be_exported_, c => VerticalAlignmentToExportIfNamed = c.CreateTextBoxWithStatusMessage(tb =>
                        {
                            tb.IsEnabled = true;
                            tb.ReadOnly = true;//readonly
                            tb.Text = profileView.FindVertical()?.Name ?? StringTable.TrackFileExporterInputPanel_VerticalAlignmentPicker__None_;

                            tb.ToolTipFunc = (controlsService) => controlsService.CreateTextBlock(StringTable.TrackFileExporterInputPanel_VerticalAlignmentPicker_,
                                 tb2 => tb2.TextWrapping = CuiTextWrapping.Wrap);
                        })));
        }


        #region Everything else

        /// <summary>
        /// The margin around the component.
        /// </summary>
        public CuiMarginConfig MarginConfig
        {
            // This and the members below forward to the inner stack layout, so they need the
            // constructor to have built it.
            get => ((IHaveMarginConfig)this.stackLayout).MarginConfig;
            set => ((IHaveMarginConfig)this.stackLayout).MarginConfig = value;
        }

        /// <summary>
        /// Defines the action to be executed when this control has been added to the visual tree.
        /// </summary>
        public Action LoadedAction
        {
            get => ((IHandleLoadedAndUnloaded)this.stackLayout).LoadedAction;
            set => ((IHandleLoadedAndUnloaded)this.stackLayout).LoadedAction = value;
        }

        /// <summary>
        /// Defines the action to be executed when this control has been removed from the visual tree.
        /// </summary>
        public Action UnloadedAction
        {
            get => ((IHandleLoadedAndUnloaded)this.stackLayout).UnloadedAction;
            set => ((IHandleLoadedAndUnloaded)this.stackLayout).UnloadedAction = value;
        }

        /// <summary>
        /// Defines the action to be executed when the mouse button is held down.
        /// </summary>
        public Action<CuiModifierKeys> OnMouseDownAction
        {
            get => ((IMouseEventAdapter)this.stackLayout).OnMouseDownAction;
            set => ((IMouseEventAdapter)this.stackLayout).OnMouseDownAction = value;
        }

        /// <summary>
        /// Defines the action to be executed when the mouse pointer has entered the view.
        /// </summary>
        public Action OnMouseEnterAction
        {
            get => ((IMouseEventAdapter)this.stackLayout).OnMouseEnterAction;
            set => ((IMouseEventAdapter)this.stackLayout).OnMouseEnterAction = value;
        }

        /// <summary>
        /// Defines the action to be executed when the mouse pointer has left the view.
        /// </summary>
        public Action OnMouseLeaveAction
        {
            get => ((IMouseEventAdapter)this.stackLayout).OnMouseLeaveAction;
            set => ((IMouseEventAdapter)this.stackLayout).OnMouseLeaveAction = value;
        }

        /// <summary>
        /// Defines the action to be executed when a mouse click has occurred.
        /// </summary>
        public Action<CuiModifierKeys> OnMouseClickAction
        {
            get => ((IMouseEventAdapter)this.stackLayout).OnMouseClickAction;
            set => ((IMouseEventAdapter)this.stackLayout).OnMouseClickAction = value;
        }

        /// <summary>
        /// Defines the action to be executed when a mouse double-click has occurred.
        /// </summary>
        public Action<CuiModifierKeys> OnMouseDoubleClickAction
        {
            get => ((IMouseEventAdapter)this.stackLayout).OnMouseDoubleClickAction;
            set => ((IMouseEventAdapter)this.stackLayout).OnMouseDoubleClickAction = value;
        }

        /// <summary>
        /// Defines the action to be executed when a mouse move has occurred inside the view.
        /// </summary>
        public Action<System.Drawing.Point> OnMouseMoveAction
        {
            get => ((IMouseEventAdapter)this.stackLayout).OnMouseMoveAction;
            set => ((IMouseEventAdapter)this.stackLayout).OnMouseMoveAction = value;
        }

        /// <summary>
        /// Gets or sets the minimum Width for this UIElement
        /// </summary>
        public double MinWidth
        {
            get => ((IUIElementAdapter)this.stackLayout).MinWidth;
            set => ((IUIElementAdapter)this.stackLayout).MinWidth = value;
        }

        /// <summary>
        /// Gets or sets the minimum height for this UIElement
        /// </summary>
        public double MinHeight
        {
            get => ((IUIElementAdapter)this.stackLayout).MinHeight;
            set => ((IUIElementAdapter)this.stackLayout).MinHeight = value;
        }

        public Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc
        {
            get => ((IUIElementAdapter)this.stackLayout).GetDragDataFunc;
            set => ((IUIElementAdapter)this.stackLayout).GetDragDataFunc = value;
        }

        /// <summary>
        /// Gets or sets the name for this UIElement
        /// </summary>
        public string Name
        {
            get => ((IUIElementAdapter)this.stackLayout).Name;
            set => ((IUIElementAdapter)this.stackLayout).Name = value;
        }

        /// <summary>
        /// Gets or sets an object that can be used to store custom information about an element.
        /// </summary>
        public object Tag
        {
            get => ((IUIElementAdapter)this.stackLayout).Tag;
            set => ((IUIElementAdapter)this.stackLayout).Tag = value;
        }

        /// <summary>
        /// Gets or sets the visibility of this element.
        /// </summary>
        public CuiVisibility Visibility
        {
            get => ((IUIElementAdapter)this.stackLayout).Visibility;
            set => ((IUIElementAdapter)this.stackLayout).Visibility = value;
        }

        /// <summary>
        /// Gets or sets the height for this UIElement.
        /// </summary>
        public CuiHeight Height
        {
            get => ((IUIElementAdapter)this.stackLayout).Height;
            set => ((IUIElementAdapter)this.stackLayout).Height = value;
        }

        /// <summary>
        /// Gets or sets the width for this UIElement.
        /// </summary>
        public CuiWidth Width
        {
            get => ((IUIElementAdapter)this.stackLayout).Width;
            set => ((IUIElementAdapter)this.stackLayout).Width = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this element is enabled in the user interface.
        /// </summary>
        public bool IsEnabled
        {
            get => ((IUIElementAdapter)this.stackLayout).IsEnabled;
            set => ((IUIElementAdapter)this.stackLayout).IsEnabled = value;
        }

        /// <summary>
        ///Defines an action to be executed when IsVisible on the element is about to be set.
        /// </summary>
        public Action<IUIElementAdapter> OnIsVisibleChangedAction
        {
            get => ((IUIElementAdapter)this.stackLayout).OnIsVisibleChangedAction;
            set => ((IUIElementAdapter)this.stackLayout).OnIsVisibleChangedAction = value;
        }

        public Func<MenuItemController> ContextMenuFunc
        {
            get => ((IUIElementAdapter)this.stackLayout).ContextMenuFunc;
            set => ((IUIElementAdapter)this.stackLayout).ContextMenuFunc = value;
        }

        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc
        {
            get => ((IUIElementAdapter)this.stackLayout).ToolTipFunc;
            set => ((IUIElementAdapter)this.stackLayout).ToolTipFunc = value;
        }

        public Action<(double newWidth, double newHeight)> OnSizeChangedAction
        {
            get => ((IUIElementAdapter)this.stackLayout).OnSizeChangedAction;
            set => ((IUIElementAdapter)this.stackLayout).OnSizeChangedAction = value;
        }


        public ICollectionOfEntities Selection => this.selection;

        public string FileName
        {
            get => this.fileName;
            set => this.fileName = value;
        }

        #endregion Everything else

        public object[] Data
        {
            // Always a one-element array that may hold null when nothing valid is selected. Values
            // assigned to the setter are ignored.
            get => new[] { HorizontalAlignmentToExport };
            set { }
        }


        public IExportInputData SubControlData => this;

        /// <summary>
        /// The horizontal message is cleared on every call. The vertical message is only
        /// overwritten when a vertical error is present.
        /// </summary>
        public void SetErrors(IDictionary errorList)
        {
            // reset the messages
            if (SelectHorizontalAlignmentControl != null)
                SelectHorizontalAlignmentControl.Control.StatusMessage = string.Empty;
            if (errorList == null || errorList.Count == 0)
                return;

            // Errors are looked up by ExporterValidateIssueTypes keys, and each value is cast to
            // string, so a non-string value throws InvalidCastException.
            if (errorList.Contains(ExporterValidateIssueTypes.HorizontalAlignment))
            {
                if (SelectHorizontalAlignmentControl != null)
                    SelectHorizontalAlignmentControl.Control.StatusMessage = (string)errorList[ExporterValidateIssueTypes.HorizontalAlignment];
            }

            if (errorList.Contains(ExporterValidateIssueTypes.VerticalAlignment))
            {
                // The vertical box exists only after a ProfileView has been selected. Otherwise
                // the vertical error is not shown.
                if (VerticalAlignmentToExportIfNamed != null)
                    VerticalAlignmentToExportIfNamed.StatusMessage = (string)errorList[ExporterValidateIssueTypes.VerticalAlignment];
            }
        }
    }
}
