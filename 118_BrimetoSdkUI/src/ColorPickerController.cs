using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.NETStandard.SnapInBasic;
using Brimeto.Vce.SnapInBasic;
using Brimeto.Vce.SnapInBasicUI;
using Brimeto.Vce.SnapInBasicUI.Controls;
using Microsoft.Win32;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsUi;
using Brimeto.Vce.HandleManagement;
using Brimeto.Vce.Interfaces.GE.Imaging;
using Brimeto.Vce.Tsl.UI.Core;
using Brimeto.Vce.NETStandard;
using Brimeto.Vce.StringsTable;
using Brimeto.Vce.UserInterfaces;

namespace Brimeto.Sdk.UI
{
	/// <summary>
    /// Construct a control for color selection, including custom colors.
    /// </summary>
    public class ColorPickerController : IColorPicker, ICustomControl, IEmbeddableControl, ISupportMouseInput,
        IMouseInputProperties, IAllowMouseInput
    {
        #region Properties

        #region Color Edit Data class

        /// <summary>
        /// Edit data for color picker control.
        /// </summary>
        public class ColorEditData : EmbeddableControlEditDataBase
        {
            #region Constructors

            public ColorEditData()
            {
            }

            public ColorEditData(Color Color,
                string AlternativeText,
                bool ShowAlternativeText,
                bool IsUnusedEditor,
                string StatusMessage,
                StatusMessageType StatusMessageType,
                string InvalidText, bool IsValueSet) :
                base(AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage,
                    StatusMessageType, InvalidText, IsValueSet)
            {
                this.color = Color;
            }

            public ColorEditData(Color Color)
            {
                color = Color;
            }

            #endregion Constructors

            #region Properties

            public override Object Data
            {
                get { return color; }
                set { color = (Color) value; }
            }

            private Color color = Color.Empty;

            public Color Color
            {
                get { return color; }
                set { color = value; }
            }

            private bool includeByLayerColor = true;

            public bool IncludeByLayerColor
            {
                get { return includeByLayerColor; }
                set { includeByLayerColor = value; }
            }

            private bool includeByBlockColor = true;

            public bool IncludeByBlockColor
            {
                get { return includeByBlockColor; }
                set { includeByBlockColor = value; }
            }

            private List<ICustomColorItem> customColors = new List<ICustomColorItem>();

            public List<ICustomColorItem> CustomColorItems
            {
                get { return customColors; }
                set { customColors = value.ToList(); }
            }

            #endregion Properties

            #region Public Methods

            public override object Clone()
            {
                return new ColorEditData(color,
                    AlternativeText, ShowAlternativeText,
                    IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
                {
                    IncludeByBlockColor = IncludeByBlockColor,
                    IncludeByLayerColor = IncludeByLayerColor,
                    CustomColorItems = CustomColorItems,
                    IsReadOnly = IsReadOnly
                };
            }

            public object Clone(Color Color)
            {
                return new ColorEditData(Color,
                    AlternativeText, ShowAlternativeText,
                    IsUnusedEditor, StatusMessage,
                    StatusMessageType, InvalidText, IsValueSet)
                {
                    IncludeByBlockColor = IncludeByBlockColor,
                    IncludeByLayerColor = IncludeByLayerColor,
                    CustomColorItems = CustomColorItems
                };
            }

            public object Clone(Color Color, bool ShowAlternativeText)
            {
                return new ColorEditData(Color, AlternativeText,
                    ShowAlternativeText, IsUnusedEditor, StatusMessage,
                    StatusMessageType, InvalidText, IsValueSet)
                {
                    IncludeByBlockColor = IncludeByBlockColor,
                    IncludeByLayerColor = IncludeByLayerColor,
                    CustomColorItems = CustomColorItems
                };
            }

            public object Clone(string AlternativeText, bool ShowAlternativeText)
            {
                return new ColorEditData(Color, AlternativeText,
                    ShowAlternativeText, IsUnusedEditor, StatusMessage,
                    StatusMessageType, InvalidText, IsValueSet)
                {
                    IncludeByBlockColor = IncludeByBlockColor,
                    IncludeByLayerColor = IncludeByLayerColor,
                    CustomColorItems = CustomColorItems
                };
            }

            public object Clone(bool IsUnusedEditor)
            {
                return new ColorEditData(Color,
                    AlternativeText, ShowAlternativeText, IsUnusedEditor,
                    StatusMessage, StatusMessageType, InvalidText, IsValueSet)
                {
                    IncludeByBlockColor = IncludeByBlockColor,
                    IncludeByLayerColor = IncludeByLayerColor,
                    CustomColorItems = CustomColorItems
                };
            }

            #endregion Public Methods

            #region Overrides

            public override string ToString()
            {
                return color.ToString();
            }

            #endregion Overrides
        }

        #endregion Color Edit Data class

        /// <summary>
        /// Defines a color item for a pick list. A system color has and ID value.
        /// </summary>
        public class ColorItem
        {
            public int m_ID;

            public Color Color { get; private set; }

            public string LocalizedName;

            public ColorItem()
            {
                m_ID = 0;
                Color = Color.Empty;
            }

            public ColorItem(System.Drawing.Color color)
            {
                m_ID = color.ToArgb();
                Color = color;
            }

            public ColorItem(ICustomColorItem customColor)
            {
                m_ID = customColor.Color.ToArgb();
                LocalizedName = customColor.Name;
                Color = customColor.Color;
            }

            public override string ToString()
            {
                if (m_ID == 0)
                {
                    return ControllerStrings.Brimeto_Vce_UI_Controls_BrimetoColor_MoreColors;
                }
                else if (LocalizedName != null)
                {
                    return LocalizedName;
                }
                else
                {
                    return BrimetoColor.GetName(Color);
                }
            }

            public string Name
            {
                get { return this.ToString(); }
            }
        }

        static ColorItem NotApplicableColorItem = new ColorItem(Brimeto.Vce.Graphics.NotApplicable.Color);
        static ColorItem MoreColorsItem = new ColorItem(Color.Empty);
        static ColorItem ByLayerColorItem = new ColorItem(Brimeto.Vce.Graphics.ByLayer.Color);
        static ColorItem ByBlockColorItem = new ColorItem(Brimeto.Vce.Graphics.ByBlock.Color);

        static Dictionary<int, ColorItem> defaultColors;

        /// <summary>
        /// The custom color items converted for the combo box.
        /// </summary>
        private List<ColorItem> customColorItemList = new List<ColorItem>();

        /// <summary>
        /// The user's own colors, kept in the registry.
        /// </summary>
        private List<ColorItem> savedCustomColors;

        /// <summary>
        /// The combo box showing the colors.
        /// </summary>
        private IComboBoxAdapter colorList;

        private ColorEditData editData;

        #endregion Properties

        #region Constructors

        static ColorPickerController()
        {
            defaultColors = new Dictionary<int, ColorItem>();
            defaultColors.Add(Color.Aquamarine.ToArgb(), new ColorItem(Color.Aquamarine));
            defaultColors.Add(Color.Black.ToArgb(), new ColorItem(Color.Black));
            defaultColors.Add(Color.Blue.ToArgb(), new ColorItem(Color.Blue));
            defaultColors.Add(Color.Brown.ToArgb(), new ColorItem(Color.Brown));
            defaultColors.Add(Color.Cyan.ToArgb(), new ColorItem(Color.Cyan));
            defaultColors.Add(Color.DarkGray.ToArgb(), new ColorItem(Color.DarkGray));
            defaultColors.Add(Color.Gray.ToArgb(), new ColorItem(Color.Gray));
            defaultColors.Add(Color.Green.ToArgb(), new ColorItem(Color.Green));
            defaultColors.Add(Color.Lime.ToArgb(), new ColorItem(Color.Lime));
            defaultColors.Add(Color.LightGray.ToArgb(), new ColorItem(Color.LightGray));
            defaultColors.Add(Color.Magenta.ToArgb(), new ColorItem(Color.Magenta));
            defaultColors.Add(Color.Orange.ToArgb(), new ColorItem(Color.Orange));
            defaultColors.Add(Color.Purple.ToArgb(), new ColorItem(Color.Purple));
            defaultColors.Add(Color.Red.ToArgb(), new ColorItem(Color.Red));
            defaultColors.Add(Color.White.ToArgb(), new ColorItem(Color.White));
            defaultColors.Add(Color.Yellow.ToArgb(), new ColorItem(Color.Yellow));
        }

        /// <summary>
        /// Constructs a BrimetoColor combobox control.
        /// </summary>
        /// <param name="control">The receipient control to be built.</param>
        /// <param name="comboBox">The ComboBox within the control.</param>
        /// <param name="statusDisplay">An adapater for writing messages to the user's status text. </param>
        /// <param name="loadedAndUnloaded">An interface adapter for the "loaded" and "unloaded" events. </param>
        /// <param name="nextControlAction">An action to be performed when automatic tabbing occurs.</param>
        ///  <param name="clientSupport">A ClientSupport object.</param>
        /// <param name="colorPickerDialogFunc">A function to raise the color picker dialog.</param>
        public ColorPickerController(object control, IComboBoxAdapter comboBox,
            IDisplayStatus statusDisplay, IHandleLoadedAndUnloaded loadedAndUnloaded,
            Action nextControlAction, IClientSupport clientSupport, Func<Color, bool> colorPickerDialogFunc)
        {
            this.control = control;
            colorList = comboBox;
            this.clientSupport = clientSupport;
            ColorPickerDialogFunc = colorPickerDialogFunc;

            customControlController = new CustomControlControllerImplementation(control ?? this,
                ControllerStrings.Brimeto_Vce_UI_Controls_BrimetoColor_Name,
                () => ControllerStrings.Brimeto_Vce_UI_Controls_BrimetoColor_ToolTip,
                comboBox, statusDisplay);

            var mouseInput = new MouseInputComponent(control, clientSupport, nextControlAction,
                comboBox, loadedAndUnloaded, this, null);
            comboBox.ComboBoxDropDownAction += comboBox_Dropdown;
            comboBox.ComboBoxDropDownClosedAction += comboBox_DropDownClosed;
            comboBox.OnSelectedIndexChangedAction += comboBox_SelectedIndexChanged;

            comboBox.OnSpaceBarUpAction += ComboBox_OnSpaceBarUpAction;

            this.mouseInputMouseCntrls = mouseInput;
            this.mouseInput = mouseInput;
            PickApertureCursor cursor = new PickApertureCursor(clientSupport.InputSettings);
            loadedAndUnloaded.LoadedAction += () => cursor = cursor ?? new PickApertureCursor(clientSupport.InputSettings);
            loadedAndUnloaded.UnloadedAction += () =>
            {
                cursor?.Dispose();
                cursor = null;
            };
            mouseInput.ShowCursorAction = (viewCollection, messagingView, mousePosition, e) =>
                mouseInput.ComboBoxBaseShowCursorHandler(viewCollection, messagingView,
                    mousePosition, cursor);

            editData = new ColorEditData();
            includeByBlockColor = true;
            includeByLayerColor = true;
            includeNotApplicableColor = false;
            customColors = new List<ICustomColorItem>();
            savedCustomColors = new List<ColorItem>();
            UpdateColorList();
            SelectedColor = ByLayerColorItem.Color;
        }

        /// <summary>
        /// Constructs the controller, optionally restricted to system colors.
        /// </summary>
        /// <param name="SystemColorOnly">true to set only the system color. </param>
        public ColorPickerController(bool SystemColorOnly)
        {
            editData = new ColorEditData();
            if (SystemColorOnly)
            {
                includeByBlockColor = false;
                includeByLayerColor = false;
                includeNotApplicableColor = false;

                customColors = new List<ICustomColorItem>();
            }
            else
            {
                includeByBlockColor = true;
                includeByLayerColor = true;
            }

            savedCustomColors = new List<ColorItem>();
            UpdateColorList();
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The ByLayer color.
        /// </summary>
        public static Color ByLayer
        {
            get { return Brimeto.Vce.Graphics.ByLayer.Color; }
        }

        /// <summary>
        /// The ByBlock color.
        /// </summary>
        public static Color ByBlock
        {
            get { return Brimeto.Vce.Graphics.ByBlock.Color; }
        }

        /// <summary>
        /// The not applicable color.
        /// </summary>
        public static Color NotApplicable
        {
            get { return Brimeto.Vce.Graphics.NotApplicable.Color; }
        }

        /// <summary>
        /// A function to raise the color picker dialog.
        /// </summary>
        public Func<Color, bool> ColorPickerDialogFunc { get; set; }

        /// <summary>
        /// Sets this control to allow only system colors.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SystemColorOnly
        {
            set
            {
                if (value)
                {
                    includeByBlockColor = false;
                    includeByLayerColor = false;
                    includeNotApplicableColor = false;

                    customColorItemList.Clear();
                    customColors.Clear();
                }
                else
                {
                    includeByBlockColor = true;
                    includeByLayerColor = true;
                }
            }
        }

        private bool includeByBlockColor;

        /// <summary>
        /// Sets this control to include ByBlock in the color list.
        /// </summary>
        [Description("Sets this control to include ByBlock in the color list.")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanConverter))]
        public bool IncludeByBlockColor
        {
            get { return includeByBlockColor; }
            set
            {
                if (includeByBlockColor != value)
                {
                    includeByBlockColor = value;
                    UpdateColorList();
                }
            }
        }

        private bool includeByLayerColor;

        /// <summary>
        /// Sets this control to include ByLayer in the color list.
        /// </summary>
        [Description("Sets this control to include ByLayer in the color list.")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanConverter))]
        public bool IncludeByLayerColor
        {
            get { return includeByLayerColor; }
            set
            {
                if (includeByLayerColor != value)
                {
                    includeByLayerColor = value;
                    UpdateColorList();
                }
            }
        }

        private bool includeNotApplicableColor;

        /// <summary>
        /// Sets this control to include Fixed in the color list.
        /// </summary>
        [Description("Sets this control to include Fixed in the color list.")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanConverter))]
        public bool IncludeNotApplicableColor
        {
            get { return includeNotApplicableColor; }
            set
            {
                includeNotApplicableColor = value;
                UpdateColorList();
            }
        }

        private List<ICustomColorItem> customColors;

        /// <summary>
        /// List of included selection items.
        /// </summary>
        [Description("List of included selection items.")]
        [DefaultValue(null)]
        [TypeConverter(typeof(CollectionConverter))]
        public List<ICustomColorItem > CustomColorItems
        {
            get { return customColors; }
            set
            {
                if (ListChanged(customColors, value))
                {
                    return;
                }

                customColors = value.ToList();
                RemoveDuplicateSavedColors();
                UpdateColorList();
            }
        }

        /// <summary>
        /// Tests whether A and B are equal lists.
        /// </summary>
        bool ListChanged(List<ICustomColorItem> A, List<ICustomColorItem> B)
        {
            if (A.Count != B.Count)
            {
                return false;
            }

            for (int i = 0; i < A.Count; i++)
            {
                if (!A[i].Equals(B[i]))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion Public Properties     

        /// <summary>
        /// Returns a list of context menu items computed in some way. Context menu
        /// items are used for display and selection when the user right clicks in
        /// a view changed by this control.
        /// </summary>
        /// <returns>A list of context menu items, which may be empty.</returns>
        /// <param name="hostProject">The project where the pick occurred.</param>
        /// <param name="clickposition">The position of the right click.</param>
        /// <param name="selection">A collection of entities upon which to
        /// compute context menu items. Callers should be careful of their
        /// wrapping contract.</param>
        public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor hostProject,
            Point clickposition, ICollectionOfEntities selection)
        {
            return new IMenuItemController[0];
        }

        /// <summary>
        /// Responds to receiving an up mouse event from a sendingView.
        /// </summary>
        /// <param name="sendingView">The view sending the MouseUp that we're looking at.</param>
        /// <param name="e">Mouse event arguments.</param>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if (e.Button != eMouseButtons.Left)
            {
                return;
            }
            if (ReadOnly)
            {
                return;
            }
            if (!(sendingView is IRenderedModel))
            {
                return;
            }
            var m = (ISpacialMemberManagement)((IRenderedModel)sendingView).ViewContainer;
            if (!(m != null))
            {
                return;
            }

            customControlController.InputMethod = InputMethod.UnAnimatedMouse;
            var found = mouseInputMouseCntrls.UserFilteredPick(sendingView, new Point(e.X, e.Y));
            if (found.Count == 0)
            {
                return;
            }

            Color c = default;
            if (found.Count == 1)
            {
                c = Compute(InputProject, ((uint[])found)[0]);

                c = BrimetoColorCodeValues.HandleAlphaCodesForCustomColorList(c,
                    customColors, false);
                if (c != Color.Empty)
                {
                    SelectedColor = c;
                    mouseInputMouseCntrls.DoAutomaticTab();
                }
            }
            else
            {
                var entityPickMenu = new LocalEntitySelection(sendingView,
                    ListEntities, clientSupport.EntityWrapperFactory);

                entityPickMenu.ListEntities((uint[]) found, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Responds to streamed data.
        /// </summary>
        /// <param name="sender">The emmitter of the data.</param>
        /// <param name="e">Streaming data arguments.</param>
        public void DigitizerRawStreaming(object sender, DigitizerRawEventArgs e)
        {
        }

        /// <summary>
        /// Responds to the up event from the digitizer (if not being overridden by 
        /// DigitizerStreaming).
        /// </summary>
        /// <param name="sender">Sender of the data.</param>
        /// <param name="e">Streaming data arguments.</param>
        public void DigitizerRawUp(object sender, DigitizerRawEventArgs e)
        {
        }

        /// <summary>
        /// Responds to a streaming digitizer signal event.
        /// </summary>
        /// <param name="relatedview">The view that responds to the digitizer.</param>
        /// <param name="e">The position.</param>
        public void DigitizerStreaming(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        /// <summary>
        /// Responds to the digitizer down event from the digitizer (only if DigitizerStreaming is not
        /// being implemented) for the related view.
        /// </summary>
        /// <param name="relatedview">The view that responds to the digitizer.</param>
        /// <param name="e">a location event args pointer containing the world location of the digitizer.</param>
        public void DigitizerDown(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        /// <summary>
        /// Responds to the digitizer up event from the digitizer (only if DigitizerStreaming is not
        /// being implemented) for the related view.
        /// </summary>
        /// <param name="relatedview">The view that responds to the digitizer.</param>
        /// <param name="e">a location event args pointer containing the world location of the digitizer.</param>
        public void DigitizerUp(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        #region Private Methods


        /// <summary>
        /// Determines the color of an entity for a feature selected by feature id.
        /// </summary>
        /// <param name="project">InputProject.</param>
        /// <param name="entitySerial">the entity serial of a being picked.</param>
        /// <returns>The color of the entity, or an empty color.</returns>
        Color Compute(IProject project, uint entitySerial)
        {
            Color Return = Color.Empty;

            ISnapIn t = ((IProjectInternals)project).Concordance.Lookup(entitySerial);
            object o;
            QueryPropertyGetter getter;
            getter = (QueryPropertyGetter)SelectableEntityTypes
                .BuildFieldGetterDictionary(
                    InvariantFieldIds.Color, new[] { t.GetType() })[t.GetType()];
            if (getter != null)
            {
                o = getter(t);

                if (o is Color)
                {
                    Return = (Color)o;
                }
            }

            return Return;
        }

        /// <summary>
        /// Have the user select a item from a list of entities.
        /// </summary>
        /// <param name="sender">The menu item of the entity the user picked.</param>
        /// <param name="e">Provided by the framework.</param>
        private void ListEntities(object sender, EventArgs e)
        {
            LocalEntitySelection.LocalPickMenuItem localmenuitem =
                (LocalEntitySelection.LocalPickMenuItem)sender;

            uint[] pickentities = new[] { localmenuitem.EntitySerial };
            if (pickentities.Length == default)
            {
                return;
            }
            var dCompute = Compute(InputProject, pickentities[0]);

            if (dCompute != Color.Empty)
            {
                SelectedColor = dCompute;
                DoAutomaticTab();
            }
        }

        #endregion Private Methods

        /// <summary>
        /// Restores the saved custom colors when the control gets the focus.
        /// </summary>
        protected void OnGotFocus(EventArgs e)
        {
            GlobalConfigurationColorsRestoreRegistryValues();
        }

        /// <summary>
        /// Saves the custom colors when the control loses the focus.
        /// </summary>
        protected void OnLostFocus(EventArgs e)
        {
            GlobalConfigurationColorsAddRegistryValues();
        }

        Color selectedColor = Color.Empty;
        /// <summary>
        /// The selected color.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                if (!IncludeByBlockColor && Equals(ByBlock, value))
                {
                    return;
                }
                if (!IncludeByLayerColor && Equals(ByLayer, value))
                {
                    return;
                }
                if (Equals(selectedColor, value))
                {
                    return;
                }

                selectedColor = Equals(MoreColorsItem.Color, value) ?
                    (IncludeByLayerColor ? ColorPickerController.ByLayer : Color.Aquamarine)
                    : value;
                editData.Color = selectedColor;
                if (!colorList.Items.OfType<ColorItem>().Any(a => a.Color.ToArgb() == selectedColor.ToArgb()))
                {
                    colorList.Items.Add(new ColorItem(selectedColor));
                }
                colorList.SelectedItem = colorList.Items.OfType<ColorItem>().FirstOrDefault(a => a.Color.ToArgb() == selectedColor.ToArgb());
                OnValueChanged(new ValueChangedEventArgs(InputMethod.UnanimatedButton));
            }
        }

        /// <summary>
        /// The color which the combo is showing.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRasterBitmap Image
        {
            get
            {
                if (SelectedColor == ByBlock || SelectedColor == ByLayer
                    || customColors.Any(s => s.Color == SelectedColor))
                {
                    return null;
                }

                if (SelectedColor != Color.Empty)
                {
                    IRasterBitmapService service = ((IManageLifetimeScope)Brimeto.Vce.Core.Server.TheServer)
                        .ResolveService<IRasterBitmapService>();

                    IRasterBitmap bitmap = service.CreateBitmap(30, colorList.ItemHeight);

                    bitmap.ApplyDrawingOperations(a =>
                    {
                        a.DrawRectangle(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                            Color.Black, 2);

                        a.FillRectangle(SelectedColor, 2, 2, 22, colorList.ItemHeight - 4);
                    }, true);
                    return bitmap;
                }
                else
                {
                    return default;
                }
            }
        }

        /// <summary>
        /// Indicates left alignment.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]

        public ImageHAlign ImageHAlign
        {
            get { return ImageHAlign.Left; }
        }

        /// <summary>
        /// Adds and shows the additional options entry to the combobox.
        /// </summary>
        private void comboBox_Dropdown()
        {
            colorList.Items.Add(MoreColorsItem);
        }

        /// <summary>
        /// Removes the additional options entry from the combobox.
        /// </summary>
        private void comboBox_DropDownClosed()
        {
            if (colorList.SelectedItem is ColorItem)
            {
                if (((ColorItem)colorList.SelectedItem).m_ID == 0) //that is "more colors "
                {
                    Color dFinalColor = editData.Color;

                    if (customColors.Any(t => t.Color == dFinalColor))
                    {
                        dFinalColor = Color.Empty;
                    }

                    if (!this.ColorPickerDialogFunc(dFinalColor))
                    {
                        colorList.SelectedItem =
                            colorList.Items.OfType<ColorItem>().FirstOrDefault(t => t.Color == SelectedColor)
                            ?? colorList.Items[0];
                    }
                    colorList.Items.Remove(MoreColorsItem);
                    return;
                }
            }

            ColorItem x = (ColorItem)colorList.SelectedItem;
            SelectedColor = x == null ? ((ColorItem)colorList.Items[0]).Color
                : x.Color;
            colorList.Items.Remove(MoreColorsItem);
        }

        /// <summary>
        /// Takes the selected color when the selection changes outside the drop-down.
        /// </summary>
        private void comboBox_SelectedIndexChanged()
        {
            if (colorList.DroppedDown)
            {
                return;
            }
            if (colorList.SelectedItem == null)
            {
                return;
            }

            SelectedColor = ((ColorItem)colorList.SelectedItem).Color;
            if (editData != null)
            {
                if (colorList.SelectedItem is ColorItem)
                {
                    UpdateComboBoxItems();
                    editData.ShowAlternativeText = false;
                }
            }
        }

        /// <summary>
        /// Performs the process of updating any changes to the color arrangement to the global
        /// user's configuration.
        /// </summary>
        private void GlobalConfigurationColorsAddRegistryValues()
        {
            var dColorCount = savedCustomColors.Count;

            if (dColorCount > 23)
            {
                dColorCount = 23;
            }

            string dRegkey = string.Format(@"Software\{0}\Colorpicker_CustomColors",
                clientSupport.ProductName);
            RegistryKey theKey = Registry.CurrentUser.CreateSubKey(dRegkey);
            for (int i = 0; i < dColorCount; i++)
            {
                string keysName = string.Format("CustomColor_{0}", i);

                if (savedCustomColors[i].m_ID == 0)
                {
                    theKey.DeleteValue(keysName, false);
                }
                else
                {
                    theKey.SetValue(keysName, savedCustomColors[i].Color.ToArgb());
                }
            }

            theKey.Close();
        }

        /// <summary>
        /// Reads the user's custom colors back from the global user's configuration.
        /// </summary>
        private void GlobalConfigurationColorsRestoreRegistryValues()
        {
            Dictionary<int, System.Drawing.Color> sourceColors = new Dictionary<int,
                System.Drawing.Color>();

            string regkey = string.Format(@"Software\{0}\Colorpicker_CustomColors",
                clientSupport.ProductName);
            RegistryKey theKey = Registry.CurrentUser.OpenSubKey(regkey);
            if (theKey == null)
            {
                return;
            }
            int customColCount = savedCustomColors.Count;
            savedCustomColors.Clear();

            for (int i = 0; i < theKey.ValueCount; i++)
            {
                try
                {
                    string keyName = string.Format("CustomColor_{0}", i);
                    Color theColor = Color.FromArgb((int)theKey.GetValue(keyName));

                    if (theColor.IsEmpty || sourceColors.ContainsKey(theColor.ToArgb()))
                    {
                        continue;
                    }

                    sourceColors.Add(theColor.ToArgb(), theColor);
                    savedCustomColors.Add(new ColorItem(theColor));
                }
                catch (NullReferenceException)
                {
                }
            }
            if (customColCount == savedCustomColors.Count)
            {
                return; //the values were the same.
            }

            Color dOriginalColor = SelectedColor;

            RemoveDuplicateSavedColors();
            UpdateColorList();

            if (!dOriginalColor.IsEmpty)
            {
                SelectedColor = dOriginalColor;
            }
            else
            {
                PrepareComboBoxForAlternateText();
            }
        }

        /// <summary>
        /// Rebuilds the items of the combo box.
        /// </summary>
        private void UpdateColorList()
        {
            Color dOriginalColor = SelectedColor;

            SelectedColor = default(Color);
            colorList.Items.Clear();

            if (includeByLayerColor)
            {
                colorList.Items.Add(ByLayerColorItem);
            }
            else if (Equals(dOriginalColor, ByLayerColorItem.Color))
            {
                dOriginalColor = default(Color);
            }

            if (includeByBlockColor)
            {
                colorList.Items.Add(ByBlockColorItem);
            }
            else if (Equals(dOriginalColor, ByBlockColorItem.Color))
            {
                dOriginalColor = default(Color);
            }

            if (customColors.Any())
            {
                customColorItemList = customColors.Select(t => new ColorItem(t)).ToList();
                foreach (ColorItem item in customColorItemList)
                {
                    colorList.Items.Add(item);
                }
            }

            if (includeNotApplicableColor)
            {
                colorList.Items.Add(NotApplicableColorItem);
            }

            for (int i = 0; i < savedCustomColors.Count; i++)
            {
                colorList.Items.Add(savedCustomColors[i]);
                if (i > 20)
                {
                    break;
                }
            }

            foreach (KeyValuePair<int, ColorItem> defaultColor in defaultColors)
            {
                colorList.Items.Add(defaultColor.Value);
            }

            if (dOriginalColor == ByLayer)
            {
                if (selectedColor == ByLayer)
                {
                    selectedColor = Color.Empty;
                }
            }

            SelectedColor = dOriginalColor;
        }

        /// <summary>
        /// Removes the saved colors that are already among the custom color items.
        /// </summary>
        /// <returns>Whether any saved color was removed.</returns>
        private bool RemoveDuplicateSavedColors()
        {
            bool isRemoved = false;

            foreach (ICustomColorItem excludeColor in customColors.Where(
                a => savedCustomColors.Any(t => IsListItemEquivalent(t, a))).ToList())
            {
                ColorItem savedItem = savedCustomColors.Where(
                    a => IsListItemEquivalent(a, excludeColor)).FirstOrDefault();

                if (savedItem != null)
                {
                    savedCustomColors.Remove(savedItem);
                    isRemoved = true;
                }
            }

            return isRemoved;
        }

        /// <summary>
        /// Tests whether two color items are equal.
        /// </summary>
        /// <param name="intItem">Indeterminate item being tested.</param>
        /// <param name="t">Color ittem with which to compare.</param>
        /// <param name="compareNames">Whether to compare the text values.</param>
        /// <returns>Whether the items are equal.</returns>
        bool IsListItemEquivalent(ColorItem intItem, ICustomColorItem t,
            bool compareNames = default)
        {
            return compareNames ? intItem.LocalizedName == t.Name &&
                    intItem.Color == t.Color : intItem.Color == t.Color;
        }

        private void PrepareComboBoxForAlternateText()
        {
            if (editData.ShowAlternativeText)
            {
                string alternativeText = editData.AlternativeText;

                if (!colorList.Items.Contains(alternativeText))
                {
                    colorList.Items.Add(alternativeText);
                }

                colorList.SelectedItem = alternativeText;
            }
        }

        /// <summary>
        /// On space bar up.
        /// </summary>
        private void ComboBox_OnSpaceBarUpAction()
        {
            if (colorList.DroppedDown)
            {
                return;
            }

            Color dFinalColor = editData.Color;

            if (customColors.Any(t => t.Color == dFinalColor))
            {
                dFinalColor = Color.Empty;
            }

            if (!this.ColorPickerDialogFunc(dFinalColor))
            {
                colorList.SelectedItem = colorList.Items.OfType<ColorItem>().FirstOrDefault(t => t.Color == SelectedColor)
                    ?? colorList.Items[0];
            }
        }

        /// <summary>
        /// If there is no value defined for this edit control, then the editor will
        /// resulting in Nothing. However, this is a combobox, control so there will still
        /// be a selectd item. This property will return string.Empty instead of Nothing.
        /// </summary> 
        [Description("The text shown in the control."), Category("Appearance")]
        [DefaultValue("?"), Browsable(false)]
        public string Text
        {
            get
            {
                if (colorList.SelectedItem == null)
                {
                    return string.Empty;
                }

                return colorList.SelectedItem.ToString();
            }
            set
            {
                // ignore, control is not directly editable.

            }
        }

        #region EmbeddableControl Implementation

        #region Handling Edit Data

        /// <summary>
        /// In this instance, this is the actual read-only edit data object.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData EditData
        {
            get { return editData; }
        }

        /// <summary>
        /// Gets or sets the current edit data; it could also be
        /// considered a memento of the current control state.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData Data
        {
            get
            {
                editData.Color = SelectedColor;
                editData.IncludeByBlockColor = IncludeByBlockColor;
                editData.IncludeByLayerColor = IncludeByLayerColor;
                editData.CustomColorItems = CustomColorItems;
                editData.StatusMessage = StatusMessage;

                if (this.StatusMessage != string.Empty)
                {
                    editData.InvalidText = Text;
                }
                else
                {
                    editData.InvalidText = string.Empty;
                }

                return (IEmbeddableControlEditData)editData.Clone();
            }
            set
            {
                ColorEditData valueClone = (ColorEditData)((ColorEditData)value).Clone();

                editData = valueClone;

                IncludeByBlockColor = editData.IncludeByBlockColor;
                IncludeByLayerColor = editData.IncludeByLayerColor;
                CustomColorItems = editData.CustomColorItems;
                ReadOnly = editData.IsReadOnly;

                if (editData.StatusMessage == string.Empty)
                {
                    if (!editData.ShowAlternativeText)
                    {
                        SelectedColor = editData.Color;
                        OnValueChanged(new ValueChangedEventArgs(InputMethod.UnanimatedText));
                        UpdateComboBoxItems();
                    }
                    else
                    {
                        string alternativeText = editData.AlternativeText;

                        if (!colorList.Items.Contains(alternativeText))
                        {
                            colorList.Items.Add(alternativeText);
                        }

                        colorList.SelectedItem = alternativeText;
                    }
                }
                else
                {
                    Text = editData.InvalidText;
                }
            }
        }

        /// <summary>
        /// Removes the alternative text entry from the combo box.
        /// </summary>
        private void UpdateComboBoxItems()
        {
            if (editData != null)
            {
                foreach (object s in colorList.Items)
                {
                    if (s is string)
                    {
                        if ((string)s == editData.AlternativeText)
                        {
                            colorList.Items.Remove((string)s);
                            break;
                        }
                    }
                }
            }
        }

        public IEmbeddableControlEditData CreateNewEditData()
        {
            return new ColorEditData();
        }

        #endregion Handling Edit Data

        bool readOnly = default;


        /// <summary>
        /// Gets or sets the read only status of the edit box.
        /// </summary>
        /// <value><c>True</c> if read only; otherwise, <c>False</c>.</value>
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }

            set
            {
                readOnly = value;
            }
        }

        /// <summary>
        /// Raises the control's value changed event.
        /// </summary>
        public void OnValueChanged(ValueChangedEventArgs e)
        {
            customControlController.OnValueChanged(e);
        }

        public bool Focus()
        {
            return customControlController.Focus();
        }

        public string GetFormattedValue()
        {
            return customControlController.GetFormattedValue();
        }

        public string IconToolTip
        {
            get { return customControlController.IconToolTip; }
        }

        public InputMethod InputMethod
        {
            get { return customControlController.InputMethod; }
            set { customControlController.InputMethod = value; }
        }

        public string StatusMessage
        {
            get { return customControlController.StatusMessage; }
            set { customControlController.StatusMessage = value; }
        }

        public string StatusWarningMessage
        {
            get { return customControlController.StatusWarningMessage; }
            set { customControlController.StatusWarningMessage = value; }
        }

        public bool IsValid
        {
            get { return customControlController.IsValid; }
        }

        /// <summary>
        /// The controller itself.
        /// </summary>
        private ICustomControl customControlController;

        public event ValueChangedEventHandler ValueChanged
        {
            add { customControlController.ValueChanged += value; }
            remove { customControlController.ValueChanged -= value; }
        }

        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add { customControlController.ErrorMessageEvent += value; }
            remove { customControlController.ErrorMessageEvent -= value; }
        }


        #endregion EmbeddableControl Implementation

        #region ISupportMouseInput Implementation

        #region Private Fields   

        /// <summary>
        /// Reference to the mouse input class.
        /// </summary>
        private IMouseInputProperties mouseInput;

        /// <summary>
        /// Reference to the mouse input class.
        /// </summary>
        private IAllowMouseInput mouseInputMouseCntrls;

        private object control;
        private readonly IClientSupport clientSupport;

        #endregion Private Fields

        #region Mouse Input Properties and Events

        /// <summary>
        /// The project the integration project uses for input.
        /// </summary>
        public IProject InputProject
        {
            get { return mouseInput.InputProject; }
        }

        /// <summary>
        /// Whether using the mouse is allowed. An animated mode.
        /// </summary>
        public bool KeyboardOnlyInput
        {
            get { return mouseInput.KeyboardOnlyInput; }
            set { mouseInput.KeyboardOnlyInput = value; }
        }

        /// <summary>
        /// Whether autotabbing is to be used.
        /// </summary>
        public bool AutoTab
        {
            get { return mouseInput.AutoTab; }
            set { mouseInput.AutoTab = value; }
        }

        /// <summary>
        /// The coordinate systems the controller will let the user choose from.
        /// </summary>
        public ICoordinateSystemDefinition LockedCoordinateSystem
        {
            get { return mouseInput.LockedCoordinateSystem; }
            set { mouseInput.LockedCoordinateSystem = value; }
        }

        /// <summary>
        /// Gets the last picked coordinate system.
        /// </summary>
        public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition
        {
            get { return mouseInput.LastPickedCoordinateSystemDefinition; }
        }

        /// <summary>
        /// A list of controllers. The controller will only allow pick results
        /// from members with these controllers. When there are no items,
        /// all controllers will be allowed.
        /// </summary>
        public List<CoordinateSystemtype> AllowedCStypes
        {
            get
            {
                return mouseInput.AllowedCStypes;
            }
            set
            {
                mouseInput.AllowedCStypes = value;
            }
        }

        /// <summary>
        /// Whether the digitizer can be used.
        /// </summary>
        public bool DigitizerInputEnabled
        {
            get { return mouseInput.DigitizerInputEnabled; }
            set { mouseInput.DigitizerInputEnabled = value; }
        }

        /// <summary>
        /// Whether the digitizer is being implemented by the controller.
        /// </summary>
        public bool DigitizerStreamingImplemented
        {
            get { return mouseInput.DigitizerStreamingImplemented; }
            set
            {
                mouseInput.DigitizerStreamingImplemented = value;
            }
        }

        /// <summary>
        /// Can be implemented by the controller to filter which views will allow mouse down events
        /// and mouse move events to perform callbacks into the active controller.
        /// </summary>
        public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc
        {
            get
            {
                return mouseInput.ValidateMouseInputFunc;
            }
            set
            {
                mouseInput.ValidateMouseInputFunc = value;
            }
        }

        /// <summary>
        /// Determines whether the handlers in which the user event handlers wish to be
        /// installed.  Typically this will be an object such as an edit box, combo box, or label.
        /// In practice this will be protected by the Handler Management component.
        /// </summary>
        /// <value>Whether to wirte the event handlers into the host.</value>
        /// <remarks>Note that when the handle management facility wraps the "Host", it will
        /// perform GotHandle and DestroyingHandle facilities on the host, resulting in the
        /// installation of the user handlers.</remarks>
        public bool InstallHandlers
        {
            get
            {
                return mouseInput.InstallHandlers;
            }
            set
            {
                mouseInput.InstallHandlers = value;
            }
        }

        /// <summary>
        /// Indicates whether the snap-in is implementing the first-choice serviceable event.
        /// </summary>
        public bool DigitizerUpImplemented
        {
            get { return mouseInput.DigitizerUpImplemented; }
            set { mouseInput.DigitizerUpImplemented = value; }
        }

        /// <summary>
        /// Indicates whether the snap-in is implementing the first-choice serviceable event.
        /// </summary>
        public bool DigitizerDownImplemented
        {
            get { return mouseInput.DigitizerDownImplemented; }
            set { mouseInput.DigitizerDownImplemented = value; }
        }

        /// <summary>
        /// Indicates whether the snap-in is implementing the first-choice serviceable event.
        /// </summary>
        public bool DigitizerRawUpImplemented
        {
            get { return mouseInput.DigitizerRawUpImplemented; }
            set { mouseInput.DigitizerRawUpImplemented = value; }
        }

        /// <summary>
        /// Indicates whether the snap-in is implementing the first-choice serviceable event.
        /// </summary>
        public bool DigitizerRawStreamingImplemented
        {
            get { return mouseInput.DigitizerRawStreamingImplemented; }
            set { mouseInput.DigitizerRawStreamingImplemented = value; }
        }

        /// <summary>
        /// Event handler used to request the display and animation of a cursor on a view.
        /// </summary>
        public event ShowGdiCursorHandler ShowGdiCursor
        {
            add { mouseInput.ShowGdiCursor += value; }
            remove { mouseInput.ShowGdiCursor -= value; }
        }

        /// <summary>
        /// Occurs when the mouse is moved inside one of the project views.
        /// Does not hook per view, but only hooks a single MouseMove on the host.
        /// </summary>
        public event ViewMouseEventHandler MouseMoveInViewEvent
        {
            add { mouseInput.MouseMoveInViewEvent += value; }
            remove { mouseInput.MouseMoveInViewEvent -= value; }
        }

        /// <summary>
        /// An observable used to subscribe to the input project given by the
        /// controller.
        /// </summary>
        public IObservable<IProject> InputProjectObservable
        {
            get
            {
                return mouseInputMouseCntrls.InputProjectObservable;
            }
        }

        /// <summary>
        /// Can be implemented by the controller to allow context menus to appear in
        /// particular views.
        /// </summary>
        public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs
        {
            get
            {
                return mouseInputMouseCntrls.AllowContextMenuFuncs;
            }
        }

        /// <summary>
        /// Can be implemented by the controller to filter which views will allow
        /// mouse down events and mouse move events to perform callbacks into the
        /// active controller.
        /// </summary>
        public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs
        {
            get
            {
                return mouseInputMouseCntrls.AllowMouseInputFuncs;
            }
        }

        /// <summary>
        /// Optional call-back upon which to render mouse "ghosting".
        /// </summary>
        public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction
        {
            get
            {
                return mouseInputMouseCntrls.ShowCursorAction;
            }
            set
            {
                mouseInputMouseCntrls.ShowCursorAction = value;
            }
        }

        /// <summary>
        /// Optional call-back upon which to render mouse "move" events.
        /// </summary>
        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
        {
            get
            {
                return mouseInputMouseCntrls.MouseMoveInViewAction;
            }
            set
            {
                mouseInputMouseCntrls.MouseMoveInViewAction = value;
            }
        }

        /// <summary>
        /// Gets or sets MouseDownInViewAction.
        /// </summary>
        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
        {
            get
            {
                return mouseInputMouseCntrls.MouseDownInViewAction;
            }
            set
            {
                mouseInputMouseCntrls.MouseDownInViewAction = value;
            }
        }


        /// <summary>
        /// Indicates to that cause the mouse input component to perform an automatic tab action
        /// on the the host.
        /// </summary>
        public void DoAutomaticTab()
        {
            mouseInputMouseCntrls.DoAutomaticTab();
        }

        /// <summary>
        /// This request cursor animation.
        /// </summary>
        public void OnShowGdiCursor(
            ICollection viewCollection,
            IViewSupportsCursor messagingView,
            Point mousePosition)
        {
            mouseInputMouseCntrls.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
        }

        /// <summary>
        /// Event hander for the Mouse Move in view event for IdentifyController.
        /// </summary>
        /// <param name="sendingView">The view that the Mouse Move in view event is
        /// coming from.
        /// </param>
        /// <param name="e">The event arguments.
        /// </param>
        public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView,
            IMouseEventArgsAdapter e)
        {
            mouseInputMouseCntrls.OnMouseMoveInViewEvent(sendingView, e);
        }

        /// <summary>
        /// Performs filtered pick.
        /// </summary>
        public ICollection UserFilteredPick(
            IViewSupportsCursor sendingView,
            Point pickLocation)
        {
            return mouseInputMouseCntrls.UserFilteredPick(sendingView, pickLocation);
        }

        /// <summary>
        /// Returned the computed pick size of the aperture.
        /// </summary>
        /// <param name="sendingView">The view to whom the pick location relates.</param>
        /// <param name="pickLocation">The point of the mouse.</param>
        /// <returns>The limits demarcating the world location of the pick. </returns>
        public Limits3D ComputePickAperture(
            IViewSupportsCursor sendingView,
            Point pickLocation)
        {
            return mouseInputMouseCntrls.ComputePickAperture(sendingView, pickLocation);
        }

        /// <summary>
        /// Performs unfiltered pick
        /// </summary>
        public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return mouseInputMouseCntrls.UnFilteredPick(sendingView, pickLocation);
        }

        /// <summary>
        /// Gets UnFilteredComponentPick.
        /// </summary>
        public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return mouseInputMouseCntrls.UnFilteredComponentPick(sendingView, pickLocation);
        }

        #endregion Mouse Input Properties and Events

        #endregion ISupportMouseInput Implementation
    }
}
