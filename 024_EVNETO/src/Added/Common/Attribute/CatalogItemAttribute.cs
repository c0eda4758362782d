using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace EVNETO.Common.Attribute
{
    /// <summary>
    /// The catalogue items chosen for a symbol: the catalogue group, the main records (by sequence
    /// number; the first is the parent), the option records with whether each is taken, and the
    /// assembly they came from. Kept on the symbol as text (ToString / FromString).
    /// </summary>
    public class CatalogItemAttribute
    {
        public string Group { get; set; } = string.Empty;
        public string AssemName { get; set; } = string.Empty;
        public List<long> MainItems { get; set; } = new List<long>();
        public Dictionary<long, bool> OptionItems { get; set; } = new Dictionary<long, bool>();

        /// <summary>Sequence number of the parent record (the first main item), or -1.</summary>
        [JsonIgnore]
        public long ParentId => MainItems.Count > 0 ? MainItems[0] : -1;

        /// <summary>True when option items are listed.</summary>
        [JsonIgnore]
        public bool HasItem => OptionItems.Count > 0;

        /// <summary>The table holding the group's option records.</summary>
        [JsonIgnore]
        public string OptionTableName => "[" + Catalog.CatalogManager.ToOptionTableName(Group) + "]";

        /// <summary>The records of an assembly: its main records and its options, all taken.</summary>
        internal static CatalogItemAttribute FromAssembly(Catalog.CatalogAssembly assembly)
        {
            if (assembly == null)
            {
                return null;
            }
            var attr = new CatalogItemAttribute { Group = assembly.Group, AssemName = assembly.Name };
            foreach (var parts in assembly.DisplayItems.Where(p => p.Record != null))
            {
                if (parts.IsOption)
                {
                    attr.OptionItems[parts.Record.SeqNumber] = true;
                }
                else
                {
                    attr.MainItems.Add(parts.Record.SeqNumber);
                }
            }
            return attr;
        }

        /// <summary>Reads the text ToString wrote; empty or unreadable text gives null.</summary>
        public static CatalogItemAttribute FromString(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            try
            {
                return JsonConvert.DeserializeObject<CatalogItemAttribute>(text);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
