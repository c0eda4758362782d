#region Namespaces

using System;
using System.Windows.Input;
using Brimeto.Sdk.UserInterfaces;

#endregion

namespace Brimeto.Sdk.UI
{
  /// <summary>
  /// Provides factory methods to create elements that are passed as arguments to other CUI elements.
  /// </summary>
  public interface ICommandControlsService
  {
    /// <summary>
    /// Creates a command tool for the Ribbon.
    /// </summary>
    /// <typeparam name="T"> The type of the target <see cref="ICommandTool" />.</typeparam>
    /// <param name="key">The string key is used as a name to identify the command tool.</param>
    /// <param name="caption">The caption is treated as a name and displayed in the Ribbon.</param>
    /// <param name="imageName">The string imageName will be used to find a matching image for the tool.</param>
    ICommandTool CreateCommandTool<T>( string key, string caption, string imageName ) where T : ICommandTool;

    /// <summary>
    /// Creates a custom control of type <typeparamref name="T" />.
    /// </summary>
    /// <typeparam name="T">The type of the custom control.</typeparam>
    IUICustomControl<T> CreateCustomControl<T>() where T : class, ICustomControl;

    /// <summary>
    /// Creates a <typeparamref name="TUserControl"/> type of user control derived from <see cref="IUIElementAdapter"/> interface.
    /// </summary>
    /// <typeparam name="TUserControl">The type of the custom user control.</typeparam>
    TUserControl CreateCustomUserControl<TUserControl>() where TUserControl : class, IUIElementAdapter;

    /// <summary>
    /// Creates a standard layout
    /// </summary>
    /// <param name="orientation">Indicates whether the elements in the <paramref name="orderedControls"/> should be presented in a stacked horizontal or vertical layout.</param>
    /// <param name="orderedControls">
    /// The controls in the stack. They are ordered from the top of a vertical left-right list or
    /// from the left in a horizontal stack.
    /// </param>
    IStackLayoutAdapter CreateStackLayout( CuiOrientation orientation, params Func<ICommandControlsService, IUIElementAdapter>[] orderedControls );

    /// <summary>
    /// Creates a dock layout.
    /// </summary>
    /// <param name="lastChildFill">
    /// Indicates whether the controls are stretched to fill the available area.
    /// </param>
    /// <param name="controls"> Specifies the tuple of <see cref="CuiDock" /> and
    /// control created by <see cref="Func{ICommandControlsService,IUIElementAdapter}" /></param>
    IDockLayoutAdapter CreateDockLayout( bool lastChildFill = false, params ( CuiDock, Func<ICommandControlsService, IUIElementAdapter> )[] controls );

    /// <summary>
    /// Creates a group box.
    /// </summary>
    /// <param name="headerFunc">The header of the group box.</param>
    /// <param name="contentFunc">The content inside the group box.</param>
    IGroupBoxAdapter CreateGroupBox( Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<ICommandControlsService, IUIElementAdapter> contentFunc );

    /// <summary>
    /// Creates a table-style layout consisting of rows and columns and range of controls to be presented in it.
    /// </summary>
    /// <param name="columnDefinitions">Defines the columns of the grid. Tuple is comprised of number and unit type.</param>
    /// <param name="rowDefinitions">Defines the rows of the grid. Tuple is comprised of number and unit type.</param>
    /// <param name="controlFuncs">
    /// <para>A tuple collection comprised of:</para>
    /// <para>a) Row number starting with index 0 at the top.</para>
    /// <para>b) Column number starting with index 0 at the left.</para>
    /// <para>c) Function which produces the UI control to place in the position specified by a) and b).</para>
    /// </param>
    IGridLayoutAdapter CreateGrid( (int, CuiGridDistanceUnit)[] columnDefinitions,
                                   (int, CuiGridDistanceUnit)[] rowDefinitions,
                                    params (int, int, Func<ICommandControlsService, IUIElementAdapter> )[] controlFuncs );

    /// <summary>
    /// Creates a table-style layout consisting of rows and columns and range of controls to be presented in it.
    /// </summary>
    /// <param name="isParentGrid">
    /// If <see langword="true" />, the grid is the parent grid of the control; otherwise the grid
    /// is a child grid.
    /// </param>
    /// <param name="columnDefinitions">Defines the columns of the grid. Tuple is comprised of number and unit type.</param>
    /// <param name="rowDefinitions">Defines the rows of the grid. Tuple is comprised of number and unit type.</param>
    /// <param name="controlFuncs">
    /// <para>A tuple collection comprised of:</para>
    /// <para>a) Row number starting with index 0 at the top.</para>
    /// <para>b) Column number starting with index 0 at the left.</para>
    /// <para>c) Function which produces the UI control to place in the position specified by a) and b).</para>
    /// </param>
    IGridLayoutAdapter CreateGrid( bool isParentGrid,
                                   ( int, string, CuiGridDistanceUnit )[] columnDefinitions,
                                   ( int rowNumber, CuiGridDistanceUnit )[] rowDefinitions,
                                   params ( int rowNumber, int columnNumber, Func<ICommandControlsService, IUIElementAdapter> )[] controlFuncs );

    /// <summary>
    /// Creates a grid layout.
    /// </summary>
    /// Arranges multiple controls in a multi-row grid. <param name="rows">The number of rows created for the grid.</param>
    /// <param name="flowDirection">Determines whether the controls should flow from left to right or top to bottom.</param>
    /// <param name="horizontalAlignment">
    /// Specifies where, horizontally, the grid is placed in the cell. Applies only if
    /// more than one column is to be created in the grid. If the grid is to only have one column
    /// and is expected to grow no wider than the width given to the grid by the parent, set
    /// IsStretchable=true.
    /// </param>
    IUniformGridLayoutAdapter CreateUniformGrid( int rows, CuiFlowDirection flowDirection,
                                                 CuiHorizontalAlignment horizontalAlignment,
                                                 params Func<ICommandControlsService, IUIElementAdapter>[] controlFuncs );

    /// <summary>
    /// Creates a tab control.
    /// </summary>
    /// <param name="tabStripPlacement">
    /// Determines where the tabs are placed. Can be <see cref="CuiDock.Top" />,
    /// <see cref="CuiDock.Bottom" />, <see cref="CuiDock.Left" />, or <see cref="CuiDock.Right" />
    /// </param>
    /// <param name="orderedTabItems">Orders the tab items.</param>
    ITabControlAdapter CreateTabControl( CuiDock tabStripPlacement,
                                         System.Func<ICommandControlsService, ITabItemAdapter>[] orderedTabItems );

    /// <summary>
    /// Creates a tab item.
    /// </summary>
    /// <param name="headerFunc">A function that creates the text to display in the tab header.</param>
    /// <param name="contentFunc">A function that creates the control in the tab item.</param>
    ITabItemAdapter CreateTabItem( Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<ICommandControlsService, IUIElementAdapter> contentFunc );

    /// <summary>
    /// Creates an expander.
    /// </summary>
    /// <param name="headerFunc">A function that creates controls to display in the expander header.</param>
    /// <param name="contentFunc"> A function that creates controls to display in the expander content.</param>
    IExpanderAdapter CreateExpander( Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<ICommandControlsService, IUIElementAdapter> contentFunc );

    /// <summary>
    /// Creates a standard button.
    /// </summary>
    /// <param name="caption">The caption displayed on the button.</param>
    /// <param name="contentFunc">A function that creates controls to display on the button.</param>
    IButtonAdapter CreateStandardButton( string caption, Func<ICommandControlsService, IUIElementAdapter> contentFunc, ICommand onClickAction );

    /// <summary>
    /// Creates a button.
    /// </summary>
    /// <param name="caption">The caption displayed on the button.</param>
    /// <param name="contentFunc">A function that creates controls to display on the button.</param>
    IButtonAdapter CreateButton( string caption, Func<ICommandControlsService, IUIElementAdapter> contentFunc, ICommand onClickAction );

    /// <summary>
    /// Creates a button.
    /// </summary>
    /// <param name="caption">The caption displayed on the button.</param>
    /// <param name="contentFunc">A function that creates controls to display on the button.</param>
    IButtonAdapter CreateDefaultButton( string caption, Func<ICommandControlsService, IUIElementAdapter> contentFunc, ICommand onClickAction );

    /// <summary>
    /// Creates a cancel button.
    /// </summary>
    /// <param name="caption">The caption displayed on the button.</param>
    /// <param name="contentFunc">A function that creates controls to display on the button.</param>
    IButtonAdapter CreateCancelButton( string caption, Func<ICommandControlsService, IUIElementAdapter> contentFunc, ICommand onClickAction );

    /// <summary>
    /// Creates a checkbox
    /// </summary>
    /// <param name="contentFunc">A function that creates a control to display to the right of the check box.</param>
    ICheckBoxAdapter CreateCheckBox( Func<ICommandControlsService, IUIElementAdapter> contentFunc );

    /// <summary>
    /// Creates a combo box.
    /// </summary>
    IComboBoxAdapter CreateComboBox();

    /// <summary>
    /// Creates a text label.
    /// </summary>
    /// <param name="contentFunc">A function that creates the label.</param>
    ILabelAdapter CreateLabel(Func<ICommandControlsService, IUIElementAdapter> contentFunc);

    /// <summary>
    /// Creates a text box.
    /// </summary>
    ITextBoxAdapter CreateTextBox();

    /// <summary>
    /// Creates a text box with a status message.
    /// </summary>
    ITextBoxAdapterWithStatusMessage CreateTextBoxWithStatusMessage();

    /// <summary>
    /// Creates a two-state toggle button. Normally the button will look like a standard button.
    /// </summary>
    /// <param name="contentFunc">A function that creates the content of the toggle button.</param>
    IToggleButtonAdapter CreateToggleButton(Func<ICommandControlsService, IUIElementAdapter> contentFunc);

    /// <summary>
    /// Creates a text block.
    /// </summary>
    /// <param name="text">The initial text in the text block.</param>
    ITextBlockAdapter CreateTextBlock(string text);

    /// <summary>
    /// Creates a date and time picker.
    /// </summary>
    /// <param name="label">The label displayed at the left of the picker.</param>
    /// <param name="showSeconds">A bool value that indicates whether the selected time should be displayed with a seconds field.</param>
    /// <param name="minDateTimeUtc"><c>FromDate.ToUniversalTime()</c></param>
    /// <param name="maxDateTimeUtc"><c>ToDate.ToUniversalTime().AddMinutes( 1 ).Subtract( new TimeSpan( 1 ) )</c></param>
    IDateTimePickerAdapter CreateDateTimePicker(string label, bool showSeconds = true, DateTime? minDateTimeUtc = null, DateTime? maxDateTimeUtc = null);

    /// <summary>
    /// Creates a file navigation control that allows the user to select one or more file names both
    /// by typing the name of the file(s) or path in the text box, or by selecting interactively in 
    /// the file dialog.
    /// By retaining the result in the specific command, the file information can be passed to the command.
    /// </summary>
    /// <param name="label">The label displayed at the left of the file name selection control.
    /// This label is also displayed as the title of the selection form that results from pressing on the
    /// control's button.
    /// </param>
    /// <param name="filterTypes">A collection of pairs of choices in the file dialog.
    /// The first ValueTuple entry in each tuple is the label, such as "Attribute File (*.aat *.aaf)".
    /// The second ValueTuple entry in each tuple is the list of file types (extensions), such as
    /// "*.aat;*.aaf;
    /// If one or more file types is specified, then the file(s) selected must have an
    /// allowed extension listed. (<code>"*"</code> is not currently allowed.)</param>
    /// <param name="multiSelect">If <code>true</code>, multi-select is enabled in the selection dialog. If <code>false</code>,
    /// only one file can be selected.</param>
    IFilePickerAdapter CreateFilePicker( string label, System.Collections.Generic.IEnumerable<(string, string)> filterTypes, bool multiSelect = false );

    /// <summary>
    /// Creates a property grid.
    /// </summary>
    /// <param name="selectedObjects">The selected objects that should be displayed in designated property grid elements.</param>
    IPropertyGridOrigAdapter CreatePropertyGrid( System.Object[] selectedObjects );

    /// <summary>
    /// Creates an image element using the <see cref="IRasterBitmap" />.
    /// </summary>
    /// <param name="image">An SDK type for images.</param>
    IImageElementAdapter CreateImage( IRasterBitmap image );

    /// <summary>
    /// Creates an image element. using the file name.
    /// </summary>
    /// <param name="fileName">The file name for the image.</param>
    IImageElementAdapter CreateImage( string fileName );

    /// <summary>
    /// Creates a viewer to support scrolling of the content.
    /// </summary>
    /// <param name="contentFunc">A function that creates the content that will be scrolled. The content has to
    /// have size properties.</param>
    /// <param name="horizontalScrollBarVisibility">Determines whether the bottom scrollbar visible or not.</param>
    /// <param name="verticalScrollBarVisibility">Determines whether the side scrollbar visible or not.</param>
    IScrollViewerAdapter CreateScrollViewer( Func<ICommandControlsService, IUIElementAdapter> contentFunc,
                                             CuiScrollBarVisibility horizontalScrollBarVisibility = CuiScrollBarVisibility.Auto,
                                             CuiScrollBarVisibility verticalScrollBarVisibility = CuiScrollBarVisibility.Auto );

    /// <summary>
    /// Creates a slider control that users can select time step magnitude.
    /// </summary>
    ISliderControlAdapter CreateSliderControl( double minValue, double maxValue, double value, CuiOrientation orientation = CuiOrientation.Horizontal );
    
    /// <summary>
    /// Creates a border.
    /// </summary>
    /// <param name="contentFunc">A function that creates the content of the border.</param>
    /// <param name="borderConfig">Determines the thickness and the color of the border.</param>
    IBorderAdapter CreateBorder( Func<ICommandControlsService, IUIElementAdapter> contentFunc, CuiBorderConfig borderConfig );

    /// <summary>
    /// Creates a path.
    /// </summary>
    /// <param name="data">The geometry data of a path.</param>
    /// <param name="style">The style of the path.</param>
    IPathAdapter CreatePath(string data, CuiShapeStyle style);

    /// <summary>
    /// Creates a radio button.
    /// </summary>
    /// <param name="groupName">The group name in which the radio button belongs to.</param>
    /// <param name="contentFunc">A function that creates the content that will be displayed on the radio button.</param>
    IRadioButtonAdapter CreateRadioButton(string groupName, Func<ICommandControlsService, IUIElementAdapter> contentFunc);

    /// <summary>
    /// Creates a vertical grid splitter with a horizontal margin of 5.
    /// <para>
    /// Note: Both <see cref="HorizontalAlignment" /> and <see cref="VerticalAlignment" /> are 
    /// <see cref="CuiHorizontalAlignment.Stretch" /> so that the splitter fits the full width of its parent container and
    /// it is only as high as necessary (based on other alignment definitions, such as "Top", "Middle", or "Bottom").
    /// </para>
    /// </summary>
    IGridSplitter CreateVerticalGridSplitter();

    /// <summary>
    /// Creates a horizontal grid splitter with a vertical margin of 5.
    /// <para>
    /// Note: Both <see cref="HorizontalAlignment" /> and <see cref="VerticalAlignment" /> are
    /// <see cref="CuiHorizontalAlignment.Stretch" /> so that the splitter fits the full height of its parent container and
    /// it is only as wide as necessary (based on other alignment definitions, such as "left", "center", or "right").
    /// </para>
    /// </summary>
    IGridSplitter CreateHorizontalGridSplitter();

    /// <summary>
    /// Creates a rich text box.
    /// </summary>
    IRichTextBoxAdapter CreateRichTextBox();

    /// <summary>
    /// Creates a window.
    /// </summary>
    /// <param name="contentFunc">A function that creates the content that will be displayed in the window.</param>
    IWindowAdapter CreateWindow( Func<ICommandControlsService, IUIElementAdapter> contentFunc );

    /// <summary>
    /// Creates a canvas.
    /// </summary>
    /// <param name="orderedElements">Controls on the canvas.</param>
    ICanvasAdapter CreateCanvas( params Func<ICommandControlsService, IUIElementAdapter>[] orderedElements );
  }
}
