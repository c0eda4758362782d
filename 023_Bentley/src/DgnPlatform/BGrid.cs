/*
 * A Grid subclass with one-call helpers that append row and column definitions and place a child
 * in a cell with optional spans. Definitions are appended in call order, so the column and row
 * indices passed to AddChild refer to the order of earlier AddColumnDefinition and
 * AddRowDefinition calls.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bentley.DgnPlatform
{
    /// <summary>
    /// Helper wrapper class that separates the container/positioning functionality of a grid from its builtin
    /// implicit row and column definition collections.
    /// </summary>
    internal sealed class BGrid : Grid {
        public void AddColumnDefinition (GridLength width)
        {
            ColumnDefinition definition = new ColumnDefinition ();

            definition.Width                    = width;
            this.ColumnDefinitions.Add (definition);
        }

        public void AddRowDefinition (GridLength height)
        {
            RowDefinition definition = new RowDefinition ();

            definition.Height                   = height;
            this.RowDefinitions.Add (definition);
        }

        public void AddChild (UIElement element, int column, int row)
        {
            // A single-cell placement always spans exactly one column and one row.
            AddChild (element, column, row, 1, 1);
        }

        public void AddChild (UIElement element, int column, int row, int columnSpan, int rowSpan)
        {
            // The attached layout properties are set before the element joins Children; WPF's Grid
            // clamps an index past the last defined row or column to that last one.
            SetColumn (element, column);
            SetColumnSpan (element, columnSpan);
            SetRow (element, row);
            SetRowSpan (element, rowSpan);

            this.Children.Add (element);
        }
    }
}
