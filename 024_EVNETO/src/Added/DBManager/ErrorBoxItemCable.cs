/*
 * A difference-box row whose Apply rewrites only the cable-list reports of the changed symbol.
 */
using System.Collections.Generic;
using Category = EVNETO.ProjectObject.SheetAttribute.Category;

namespace EVNETO.DBManager
{
    /// <summary>
    /// A row for the cable list.
    /// </summary>
    internal class ErrorBoxItemCable : ErrorBoxItem
    {
        public ErrorBoxItemCable(ChangedSymbol symbol) : base(symbol)
        {
        }

        /// <summary>
        /// Apply hands this single category to the report update, so other report kinds stay
        /// untouched.
        /// </summary>
        protected override IEnumerable<Category> Categories => new[] { Category.CableList };
    }
}
