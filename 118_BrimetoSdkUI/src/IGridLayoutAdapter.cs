using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A Container that defines the children it contains in order of addition in Rows and Columns which can be dynamically added.
    /// Provides some of the features of Tables, runtimeside.
    /// Exposed to the user via the NewGridLayout struct.
    /// </summary>
    public interface IGridLayoutAdapter : IHaveChildren, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IHaveColorScheme
    {
        /// <summary>
        /// Adds a Row to the bottom of the GridLayout.
        /// </summary>
        /// <param name="height">Height of the Rows in the CUIGridLayout.</param>
        /// <param name="heightType">Type of Height measurement.</param>
        /// <param name="contentFuncs">Array of functions that return content to be added to the row. Produces at least one column, but more if more contentFuncs exist.</param>
        void AddRow(int height, CuiGridDistanceUnit heightType, params Func<ICommandControlsService, IUIElementAdapter>[] contentFuncs);

        /// <summary>
        /// Inserts a new row into an existing grid layout
        /// </summary>
        /// <param name="height">Height of the rows in the grid for this and all other rows.</param>
        /// <param name="heightType">Type of Height measurement.</param>
        /// <param name="index">Index in the ColumnDefintion Array that the column will be inserted so that users can control where a row will be inserted</param>
        /// <param name="contentFuncs">Array of functions that return content to be added to the row. Produces atleast one column, but more if more contentFuncs exist.</param>
        void InsertRow(int height, CuiGridDistanceUnit heightType, int index, params Func<ICommandControlsService, IUIElementAdapter>[] contentFuncs);

        /// <summary>
        /// Deletes the row provided as an integer index.
        /// </summary>
        /// <param name="rowIndex">Index of the row to be deleted from the grid.</param>
        void DeleteRow(int rowIndex);


        /// <summary>
        /// Bolts the row so it cannot scroll anywhere when a scroll panel is used and also makes it stand out in the GridLayout.
        /// </summary>
        /// <param name="row">Row to highlight</param>
        void HighlightRow(int row);


        /// <summary>
        /// UnBolts the row so it can scroll again when a scroll panel is used and no longer stands out in the GridLayout.
        /// </summary>
        /// <param name="row">Row to unhighlight</param>
        void UnHighlightRow(int row);
    }
}
