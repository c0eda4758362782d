/*
 * Holds one attribute's definition name with its dictionary entries, display formats, menu items
 * and raw condition record bytes.
 */
namespace Brimeto.Vce.Data.SSF
{
    using System.Collections.Generic;

    internal class SSF_AttributeItem
    {
        public string AttributeDefinitionName;
        public List<DictionaryItem> DictionaryItems;
        public List<DDFormat>       DDFormats;
        public List<SSF_MenuItem>   MenuItems;
        public byte[]               ConditionRecord;
    }
}
