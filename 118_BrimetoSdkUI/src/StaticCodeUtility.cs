/*
 * Declares two row-and-column pairs: the public RowCol and an internal copy that declares Row
 * before Column.
 */
using System.Diagnostics.CodeAnalysis;

namespace Brimeto.Sdk.UI
{
    public struct RowCol
    {
        public int Column;
        public int Row;
    }

    internal struct InternalRowCol
    {
        /// <summary>
        /// Row
        /// </summary>
        public int Row;

        /// <summary>
        /// Column
        /// </summary>
        public int Column;
    }
}
