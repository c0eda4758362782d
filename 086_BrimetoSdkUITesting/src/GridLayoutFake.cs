/*
 * Simulates a grid layout as a flat list of GridChild records, each holding a row, column, element
 * and highlight flag. Cell content comes from calling each content function with the
 * CommandControlsServiceFake. The function is expected to push the element it builds onto the
 * service's m_FakeStack, and the grid pops that element back off as the cell's element, so
 * functions and stack must stay in step. Inserting shifts rows at or after the index up by one,
 * and deleting shifts later rows down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI.Testing
{
    public class GridLayoutFake : UIElementAdapterFake, IGridLayoutAdapter
    {
        private readonly CommandControlsServiceFake _service;

        public GridLayoutFake(CommandControlsServiceFake service)
        {
            _service = service;
            Children = new List<GridChild>();
        }

        public class GridChild
        {
            public bool IsHighlighted { get; set; }
            public int Row { get; set; }
            public int Column { get; set; }
            public IUIElementAdapter Element { get; set; }

            public override string ToString()
            {
                return $"({Row}, {Column}, {Element})";
            }
        }

        public List<GridChild> Children { get; }
        /// <summary>
        /// Exposes only the elements, in list order, for callers that see the grid through
        /// IHaveChildren.
        /// </summary>
        IUIElementAdapter[] IHaveChildren.Children => Children.Select(x => x.Element).Cast<IUIElementAdapter>().ToArray();

        public CuiColorScheme ColorScheme { get; set; }

        public void AddRow(int height, CuiGridDistanceUnit heightType,
            params Func<ICommandControlsService, IUIElementAdapter>[] contentFuncs)
        {
            // The new index is the highest row plus one, or 0 when there are no children: rows 0,
            // 1 and 2 give 3.
            var newIndex = Children.Select(x => x.Row).DefaultIfEmpty(-1).Max() + 1;
            InsertRow(height, heightType, newIndex, contentFuncs);
        }

        public void InsertRow(int height, CuiGridDistanceUnit heightType, int rowIndex,
            params Func<ICommandControlsService, IUIElementAdapter>[] contentFuncs)
        {
            var i = 0;
            var insertAt = -1;
            // Renumbers every child at or after rowIndex and records the list position of the
            // first such child, so new cells go in front of it. Inserting at 1 over rows 0, 1, 2
            // turns rows 1 and 2 into 2 and 3. The position assumes the list is ordered by row.
            foreach (var child in Children)
            {
                if (child.Row >= rowIndex)
                {
                    if(insertAt < 0)
                    {
                        insertAt = i;
                    }
                    child.Row++;
                }
                i++;
            }
            if(insertAt < 0)
            {
                // No row was shifted, so the new cells are appended.
                insertAt = Children.Count;
            }
            if (contentFuncs.Length == 1)
            {
                // A single function always gives column 0. A null function or null content adds no
                // cell and pops nothing.
                var content = contentFuncs[0]?.Invoke(_service);
                if (content != null)
                {
                    // we pushed it on the stack, so, we have to pull it off again:
                    Children.Insert(insertAt, new GridChild { Row = rowIndex, Column = 0, Element = _service.m_FakeStack.Pop() });
                }
            }
            else
            {
                // The column counts every function, including null ones, so funcs f, null, g
                // produce cells in columns 0 and 2. insertAt++ keeps the cells in left-to-right
                // order.
                var column = 0;
                foreach(var func in contentFuncs)
                {
                    var content = func?.Invoke(_service);
                    if (content != null)
                    {
                        // we pushed it on the stack, so, we have to pull it off again:
                        Children.Insert(insertAt++, new GridChild { Row = rowIndex, Column = column, Element = _service.m_FakeStack.Pop() });
                    }
                    column++;
                }
            }
        }

        public void DeleteRow(int rowIndex)
        {
            // ToArray snapshots the matches, because removing from the list while enumerating it
            // would throw.
            foreach (var child in Children.Where(x => x.Row == rowIndex).ToArray())
            {
                Children.Remove(child);
            }

            // Only Row changes here, so enumerating without a snapshot is allowed.
            foreach (var child in Children.Where(x => x.Row > rowIndex))
            {
                child.Row--;
            }
        }

        public void HighlightRow(int row)
        {
            foreach (var child in Children.Where(x => x.Row == row))
            {
                // Fails the NUnit test if any cell in the row is already highlighted.
                // Unhighlighting performs no such check.
                Assert.IsFalse(child.IsHighlighted, "You are trying to highlight something that is already highlighted.");
                child.IsHighlighted = true;
            }
        }

        public void UnHighlightRow(int row)
        {
            foreach (var child in Children.Where(x => x.Row == row))
            {
                child.IsHighlighted = false;
            }
        }

        public override string ToString()
        {
            return $"Grid({Name}: {((IHaveChildren)this).Children.Length} children";
        }
    }
}
