using System.Collections.Generic;
using Category = EVNETO.ProjectObject.SheetAttribute.Category;

namespace EVNETO.DBManager
{
    /// <summary>
    /// A row for the parts list and parts summary.
    /// </summary>
    internal class ErrorBoxItemParts : ErrorBoxItem
    {
        public ErrorBoxItemParts(ChangedSymbol symbol) : base(symbol)
        {
        }

        protected override IEnumerable<Category> Categories => new[] { Category.Buhin, Category.BuhinShukei };
    }
}
