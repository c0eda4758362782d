using EVNETO.Common.Attribute;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.Common.Interaction
{
    /// <summary>
    /// Helps edit connector symbols of a page. The symbols of one connector share tag, location
    /// and INDEX; the dialog tells the helper the values being edited (they may not be saved yet),
    /// and the helper finds the other symbols of the same connector by them, to list their
    /// terminals and to give them the edited symbol's terminals.
    /// </summary>
    public class CContactHelper
    {
        /// <summary>
        /// Holds the values being edited for one symbol. They are never null: the setters store
        /// empty for null, the same value Value() gives for a missing attribute.
        /// </summary>
        private class Key
        {
            public string Tag = string.Empty;
            public string Location = string.Empty;
            public string Index = string.Empty;
        }

        private readonly Dictionary<ObjectId, Key> _keys = new Dictionary<ObjectId, Key>();

        public CContactHelper(Database db, long pageNodeId)
        {
            Database = db;
            PageNodeId = pageNodeId;
        }

        public Database Database { get; }

        public long PageNodeId { get; }

        /// <summary>
        /// Creates an empty key on first use. A symbol asked about before any Set call has an empty
        /// tag and therefore finds no partners.
        /// </summary>
        private Key KeyOf(ObjectId id)
        {
            if (!_keys.TryGetValue(id, out var key))
            {
                key = new Key();
                _keys[id] = key;
            }
            return key;
        }

        public void SetTag(ObjectId id, string tag) => KeyOf(id).Tag = tag ?? string.Empty;

        public void SetLocation(ObjectId id, string location) => KeyOf(id).Location = location ?? string.Empty;

        public void SetIndex(ObjectId id, string index) => KeyOf(id).Index = index ?? string.Empty;

        /// <summary>
        /// Tags are keyed case-insensitively. If two attributes differ only in case, the later one
        /// in the collection wins.
        /// </summary>
        private static Dictionary<string, AttributeReference> Attributes(Transaction tr, BlockReference block)
        {
            var result = new Dictionary<string, AttributeReference>(System.StringComparer.OrdinalIgnoreCase);
            foreach (ObjectId attId in block.AttributeCollection)
            {
                if (tr.GetObject(attId, OpenMode.ForRead) is AttributeReference att)
                {
                    result[att.Tag] = att;
                }
            }
            return result;
        }

        private static string Value(Dictionary<string, AttributeReference> atts, string tag)
        {
            return atts.TryGetValue(tag, out var att) ? att.TextString ?? string.Empty : string.Empty;
        }

        /// <summary>The other blocks of the page with the same tag, location and INDEX as the given symbol.</summary>
        private IEnumerable<KeyValuePair<BlockReference, Dictionary<string, AttributeReference>>> Partners(Transaction tr, ObjectId id, Key key)
        {
            var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(Database), OpenMode.ForRead);
            foreach (ObjectId other in space)
            {
                // Skips the symbol itself, so it is never its own partner.
                if (other == id) { continue; }
                if (!(tr.GetObject(other, OpenMode.ForRead) is BlockReference block)) { continue; }
                var atts = Attributes(tr, block);
                // Ordinal, exact comparison. A block with none of the three attributes matches a
                // key whose values are all empty, which is why both callers stop on an empty tag.
                if (Value(atts, "TAG") == key.Tag && Value(atts, "LOCATION") == key.Location && Value(atts, AttributeKeysPageElement.INDEX) == key.Index)
                {
                    yield return new KeyValuePair<BlockReference, Dictionary<string, AttributeReference>>(block, atts);
                }
            }
        }

        /// <summary>The terminal names the other symbols of the connector use.</summary>
        public string[] GetCommonTerminalNames(ObjectId id)
        {
            var key = KeyOf(id);
            if (string.IsNullOrEmpty(key.Tag)) { return new string[0]; }
            using (var tr = Database.TransactionManager.StartTransaction())
            {
                // Takes only terminal keys as long as Terminal.GetAttributeKey(0). Terminal keys
                // of any other length are not listed. Empty values are dropped, and duplicates
                // across partners collapse to one.
                var names = Partners(tr, id, key)
                    .SelectMany(p => p.Value.Where(a => Terminal.IsAttributeKey(a.Key) && a.Key.Length == Terminal.GetAttributeKey(0).Length).Select(a => a.Value.TextString))
                    .Where(v => !string.IsNullOrEmpty(v))
                    .Distinct()
                    .ToArray();
                tr.Commit();
                return names;
            }
        }

        /// <summary>Gives the other symbols of the connector the symbol's terminal attributes.</summary>
        public void UpdatePairTerminal(CircuitSymbol symbol)
        {
            if (symbol == null) { return; }
            using (var tr = Database.TransactionManager.StartTransaction())
            {
                var id = symbol.GetObjectID(Database);
                // Not a block reference: the method returns before Commit, and nothing has been
                // changed.
                var block = tr.GetObject(id, OpenMode.ForRead) as BlockReference;
                if (block == null) { return; }
                var atts = Attributes(tr, block);
                // Unlike GetCommonTerminalNames, the key comes from the attributes as saved on the
                // block, not from the values set on the helper.
                var key = new Key { Tag = Value(atts, "TAG"), Location = Value(atts, "LOCATION"), Index = Value(atts, AttributeKeysPageElement.INDEX) };
                if (string.IsNullOrEmpty(key.Tag)) { return; }
                var terminals = atts.Where(a => Terminal.IsAttributeKey(a.Key)).ToList();
                foreach (var partner in Partners(tr, id, key))
                {
                    foreach (var t in terminals)
                    {
                        // Only terminals the partner already has are written; missing ones are not
                        // added. Equal text is left alone, so those attributes are never opened
                        // for write.
                        if (partner.Value.TryGetValue(t.Key, out var att) && att.TextString != t.Value.TextString)
                        {
                            // The attribute was opened for read in Attributes and must be upgraded
                            // before it is written.
                            att.UpgradeOpen();
                            att.TextString = t.Value.TextString;
                        }
                    }
                }
                tr.Commit();
            }
        }
    }
}
