/*
 * Pairs a menu entry's original description text with its dictionary item.
 */
namespace Brimeto.Vce.Data.SSF
{
    internal class SSF_MenuItem
    {
        public string         OriginalDescription;
        public DictionaryItem DictionaryItem;
    }
}
