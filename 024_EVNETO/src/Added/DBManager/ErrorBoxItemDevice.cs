using System.Collections.Generic;
using Category = EVNETO.ProjectObject.SheetAttribute.Category;

namespace EVNETO.DBManager
{
    /// <summary>
    /// A row for the device list.
    /// </summary>
    internal class ErrorBoxItemDevice : ErrorBoxItem
    {
        public ErrorBoxItemDevice(ChangedSymbol symbol) : base(symbol)
        {
        }
        /// <summary>
        /// Both columns come from the changed symbol. Categories puts the row in the device list
        /// only.
        /// </summary>
        public string Maker => Symbol.Maker;
        public string CatalogNo => Symbol.CatalogNo;

        protected override IEnumerable<Category> Categories => new[] { Category.DeviceList };
    }
}
