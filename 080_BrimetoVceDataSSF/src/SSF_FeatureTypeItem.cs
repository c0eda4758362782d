/*
 * Groups a feature type's definition name, dictionary entry, attribute items and three raw byte
 * records, and converts the whole object to and from JSON.
 */
namespace Brimeto.Vce.Data.SSF
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    internal class SSF_FeatureTypeItem
    {
        public string EntityDefinitionName;
        public DictionaryItem DictionaryItem;
        public List<SSF_AttributeItem> AttributeItems;

        public byte[] SymbolRecord;
        public byte[] FeatureDefaultsRecord;
        public byte[] GlyphRecord;

        /// <summary>
        /// Serializes every public field, nested attribute items included, so DeserializeFromJson
        /// can rebuild the object.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

        internal static SSF_FeatureTypeItem DeserializeFromJson(string json)
        {
            return JsonConvert.DeserializeObject<SSF_FeatureTypeItem>(json);
        }
    }
}
