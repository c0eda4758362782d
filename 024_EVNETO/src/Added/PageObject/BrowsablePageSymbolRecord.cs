using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace EVNETO.PageObject
{
    /// <summary>
    /// A page symbol record shown in an editable grid: each attribute the grid shows is a
    /// property (named as the attribute tag), and the record tells whether any property changed
    /// since AcceptChanges.
    /// </summary>
    public class BrowsablePageSymbolRecord : PageSymbolRecord
    {
        /// <summary>
        /// Snapshot taken by AcceptChanges. It is null until then, which HasChange reads as no
        /// change.
        /// </summary>
        private BrowsablePageSymbolRecord _original;

        /// <summary>
        /// Built from the record through the base constructor. Address is not part of
        /// PageSymbolRecord, so it starts empty here.
        /// </summary>
        internal BrowsablePageSymbolRecord(PageSymbolRecord record) : base(record)
        {
        }

        /// <summary>
        /// Hidden from the grid. Being read-only, these two are never compared by HasChange.
        /// </summary>
        [Browsable(false)]
        public long PAGENODEID => PageNodeId;

        [Browsable(false)]
        public string HANDLE => Handle;

        /// <summary>Where the symbol is on its page (page and grid address).</summary>
        public string Address { get; set; } = string.Empty;

        /// <summary>
        /// Each attribute property passes its own name as the tag, and the two must stay equal. The
        /// grid binds and heads its column by the property name, while the string picks the
        /// attribute row. Renaming only one of them shows one attribute under another's heading.
        /// </summary>
        public string CATALOGNO
        {
            get => GetAttributeRow("CATALOGNO");
            set => UpdateAttributeRow("CATALOGNO", value);
        }

        public string CATEGORY
        {
            get => GetAttributeRow("CATEGORY");
            set => UpdateAttributeRow("CATEGORY", value);
        }

        public string COUNTA
        {
            get => GetAttributeRow("COUNTA");
            set => UpdateAttributeRow("COUNTA", value);
        }

        public string COUNTA2
        {
            get => GetAttributeRow("COUNTA2");
            set => UpdateAttributeRow("COUNTA2", value);
        }

        public string COUNTB
        {
            get => GetAttributeRow("COUNTB");
            set => UpdateAttributeRow("COUNTB", value);
        }

        public string COUNTB2
        {
            get => GetAttributeRow("COUNTB2");
            set => UpdateAttributeRow("COUNTB2", value);
        }

        public string Comment1
        {
            get => GetAttributeRow("Comment1");
            set => UpdateAttributeRow("Comment1", value);
        }

        public string Comment2
        {
            get => GetAttributeRow("Comment2");
            set => UpdateAttributeRow("Comment2", value);
        }

        public string FAMILY
        {
            get => GetAttributeRow("FAMILY");
            set => UpdateAttributeRow("FAMILY", value);
        }

        public string GROUPNO
        {
            get => GetAttributeRow("GROUPNO");
            set => UpdateAttributeRow("GROUPNO", value);
        }

        public string INDEX
        {
            get => GetAttributeRow("INDEX");
            set => UpdateAttributeRow("INDEX", value);
        }

        public string LOCATION
        {
            get => GetAttributeRow("LOCATION");
            set => UpdateAttributeRow("LOCATION", value);
        }

        public string MAKER
        {
            get => GetAttributeRow("MAKER");
            set => UpdateAttributeRow("MAKER", value);
        }

        public string MODEL
        {
            get => GetAttributeRow("MODEL");
            set => UpdateAttributeRow("MODEL", value);
        }

        public string MODEL2
        {
            get => GetAttributeRow("MODEL2");
            set => UpdateAttributeRow("MODEL2", value);
        }

        public string PINLIST
        {
            get => GetAttributeRow("PINLIST");
            set => UpdateAttributeRow("PINLIST", value);
        }

        public string PINLIST2
        {
            get => GetAttributeRow("PINLIST2");
            set => UpdateAttributeRow("PINLIST2", value);
        }

        public string PRIMARY
        {
            get => GetAttributeRow("PRIMARY");
            set => UpdateAttributeRow("PRIMARY", value);
        }

        public string SPEC
        {
            get => GetAttributeRow("SPEC");
            set => UpdateAttributeRow("SPEC", value);
        }

        public string SPEC1
        {
            get => GetAttributeRow("SPEC1");
            set => UpdateAttributeRow("SPEC1", value);
        }

        public string SPEC2
        {
            get => GetAttributeRow("SPEC2");
            set => UpdateAttributeRow("SPEC2", value);
        }

        public string SPEC3
        {
            get => GetAttributeRow("SPEC3");
            set => UpdateAttributeRow("SPEC3", value);
        }

        public string SPEC4
        {
            get => GetAttributeRow("SPEC4");
            set => UpdateAttributeRow("SPEC4", value);
        }

        public string SPEC5
        {
            get => GetAttributeRow("SPEC5");
            set => UpdateAttributeRow("SPEC5", value);
        }

        public string TAG
        {
            get => GetAttributeRow("TAG");
            set => UpdateAttributeRow("TAG", value);
        }

        /// <summary>
        /// Terminal tags run from TERMINAL01 to TERMINAL20, each with an ADDR and a DESC tag,
        /// always with two digits, e.g. TERMINAL07ADDR. A further terminal needs three new
        /// properties of the same form, or HasChange and the grid will not see it.
        /// </summary>
        public string TERMINAL01
        {
            get => GetAttributeRow("TERMINAL01");
            set => UpdateAttributeRow("TERMINAL01", value);
        }

        public string TERMINAL01ADDR
        {
            get => GetAttributeRow("TERMINAL01ADDR");
            set => UpdateAttributeRow("TERMINAL01ADDR", value);
        }

        public string TERMINAL01DESC
        {
            get => GetAttributeRow("TERMINAL01DESC");
            set => UpdateAttributeRow("TERMINAL01DESC", value);
        }

        public string TERMINAL02
        {
            get => GetAttributeRow("TERMINAL02");
            set => UpdateAttributeRow("TERMINAL02", value);
        }

        public string TERMINAL02ADDR
        {
            get => GetAttributeRow("TERMINAL02ADDR");
            set => UpdateAttributeRow("TERMINAL02ADDR", value);
        }

        public string TERMINAL02DESC
        {
            get => GetAttributeRow("TERMINAL02DESC");
            set => UpdateAttributeRow("TERMINAL02DESC", value);
        }

        public string TERMINAL03
        {
            get => GetAttributeRow("TERMINAL03");
            set => UpdateAttributeRow("TERMINAL03", value);
        }

        public string TERMINAL03ADDR
        {
            get => GetAttributeRow("TERMINAL03ADDR");
            set => UpdateAttributeRow("TERMINAL03ADDR", value);
        }

        public string TERMINAL03DESC
        {
            get => GetAttributeRow("TERMINAL03DESC");
            set => UpdateAttributeRow("TERMINAL03DESC", value);
        }

        public string TERMINAL04
        {
            get => GetAttributeRow("TERMINAL04");
            set => UpdateAttributeRow("TERMINAL04", value);
        }

        public string TERMINAL04ADDR
        {
            get => GetAttributeRow("TERMINAL04ADDR");
            set => UpdateAttributeRow("TERMINAL04ADDR", value);
        }

        public string TERMINAL04DESC
        {
            get => GetAttributeRow("TERMINAL04DESC");
            set => UpdateAttributeRow("TERMINAL04DESC", value);
        }

        public string TERMINAL05
        {
            get => GetAttributeRow("TERMINAL05");
            set => UpdateAttributeRow("TERMINAL05", value);
        }

        public string TERMINAL05ADDR
        {
            get => GetAttributeRow("TERMINAL05ADDR");
            set => UpdateAttributeRow("TERMINAL05ADDR", value);
        }

        public string TERMINAL05DESC
        {
            get => GetAttributeRow("TERMINAL05DESC");
            set => UpdateAttributeRow("TERMINAL05DESC", value);
        }

        public string TERMINAL06
        {
            get => GetAttributeRow("TERMINAL06");
            set => UpdateAttributeRow("TERMINAL06", value);
        }

        public string TERMINAL06ADDR
        {
            get => GetAttributeRow("TERMINAL06ADDR");
            set => UpdateAttributeRow("TERMINAL06ADDR", value);
        }

        public string TERMINAL06DESC
        {
            get => GetAttributeRow("TERMINAL06DESC");
            set => UpdateAttributeRow("TERMINAL06DESC", value);
        }

        public string TERMINAL07
        {
            get => GetAttributeRow("TERMINAL07");
            set => UpdateAttributeRow("TERMINAL07", value);
        }

        public string TERMINAL07ADDR
        {
            get => GetAttributeRow("TERMINAL07ADDR");
            set => UpdateAttributeRow("TERMINAL07ADDR", value);
        }

        public string TERMINAL07DESC
        {
            get => GetAttributeRow("TERMINAL07DESC");
            set => UpdateAttributeRow("TERMINAL07DESC", value);
        }

        public string TERMINAL08
        {
            get => GetAttributeRow("TERMINAL08");
            set => UpdateAttributeRow("TERMINAL08", value);
        }

        public string TERMINAL08ADDR
        {
            get => GetAttributeRow("TERMINAL08ADDR");
            set => UpdateAttributeRow("TERMINAL08ADDR", value);
        }

        public string TERMINAL08DESC
        {
            get => GetAttributeRow("TERMINAL08DESC");
            set => UpdateAttributeRow("TERMINAL08DESC", value);
        }

        public string TERMINAL09
        {
            get => GetAttributeRow("TERMINAL09");
            set => UpdateAttributeRow("TERMINAL09", value);
        }

        public string TERMINAL09ADDR
        {
            get => GetAttributeRow("TERMINAL09ADDR");
            set => UpdateAttributeRow("TERMINAL09ADDR", value);
        }

        public string TERMINAL09DESC
        {
            get => GetAttributeRow("TERMINAL09DESC");
            set => UpdateAttributeRow("TERMINAL09DESC", value);
        }

        public string TERMINAL10
        {
            get => GetAttributeRow("TERMINAL10");
            set => UpdateAttributeRow("TERMINAL10", value);
        }

        public string TERMINAL10ADDR
        {
            get => GetAttributeRow("TERMINAL10ADDR");
            set => UpdateAttributeRow("TERMINAL10ADDR", value);
        }

        public string TERMINAL10DESC
        {
            get => GetAttributeRow("TERMINAL10DESC");
            set => UpdateAttributeRow("TERMINAL10DESC", value);
        }

        public string TERMINAL11
        {
            get => GetAttributeRow("TERMINAL11");
            set => UpdateAttributeRow("TERMINAL11", value);
        }

        public string TERMINAL11ADDR
        {
            get => GetAttributeRow("TERMINAL11ADDR");
            set => UpdateAttributeRow("TERMINAL11ADDR", value);
        }

        public string TERMINAL11DESC
        {
            get => GetAttributeRow("TERMINAL11DESC");
            set => UpdateAttributeRow("TERMINAL11DESC", value);
        }

        public string TERMINAL12
        {
            get => GetAttributeRow("TERMINAL12");
            set => UpdateAttributeRow("TERMINAL12", value);
        }

        public string TERMINAL12ADDR
        {
            get => GetAttributeRow("TERMINAL12ADDR");
            set => UpdateAttributeRow("TERMINAL12ADDR", value);
        }

        public string TERMINAL12DESC
        {
            get => GetAttributeRow("TERMINAL12DESC");
            set => UpdateAttributeRow("TERMINAL12DESC", value);
        }

        public string TERMINAL13
        {
            get => GetAttributeRow("TERMINAL13");
            set => UpdateAttributeRow("TERMINAL13", value);
        }

        public string TERMINAL13ADDR
        {
            get => GetAttributeRow("TERMINAL13ADDR");
            set => UpdateAttributeRow("TERMINAL13ADDR", value);
        }

        public string TERMINAL13DESC
        {
            get => GetAttributeRow("TERMINAL13DESC");
            set => UpdateAttributeRow("TERMINAL13DESC", value);
        }

        public string TERMINAL14
        {
            get => GetAttributeRow("TERMINAL14");
            set => UpdateAttributeRow("TERMINAL14", value);
        }

        public string TERMINAL14ADDR
        {
            get => GetAttributeRow("TERMINAL14ADDR");
            set => UpdateAttributeRow("TERMINAL14ADDR", value);
        }

        public string TERMINAL14DESC
        {
            get => GetAttributeRow("TERMINAL14DESC");
            set => UpdateAttributeRow("TERMINAL14DESC", value);
        }

        public string TERMINAL15
        {
            get => GetAttributeRow("TERMINAL15");
            set => UpdateAttributeRow("TERMINAL15", value);
        }

        public string TERMINAL15ADDR
        {
            get => GetAttributeRow("TERMINAL15ADDR");
            set => UpdateAttributeRow("TERMINAL15ADDR", value);
        }

        public string TERMINAL15DESC
        {
            get => GetAttributeRow("TERMINAL15DESC");
            set => UpdateAttributeRow("TERMINAL15DESC", value);
        }

        public string TERMINAL16
        {
            get => GetAttributeRow("TERMINAL16");
            set => UpdateAttributeRow("TERMINAL16", value);
        }

        public string TERMINAL16ADDR
        {
            get => GetAttributeRow("TERMINAL16ADDR");
            set => UpdateAttributeRow("TERMINAL16ADDR", value);
        }

        public string TERMINAL16DESC
        {
            get => GetAttributeRow("TERMINAL16DESC");
            set => UpdateAttributeRow("TERMINAL16DESC", value);
        }

        public string TERMINAL17
        {
            get => GetAttributeRow("TERMINAL17");
            set => UpdateAttributeRow("TERMINAL17", value);
        }

        public string TERMINAL17ADDR
        {
            get => GetAttributeRow("TERMINAL17ADDR");
            set => UpdateAttributeRow("TERMINAL17ADDR", value);
        }

        public string TERMINAL17DESC
        {
            get => GetAttributeRow("TERMINAL17DESC");
            set => UpdateAttributeRow("TERMINAL17DESC", value);
        }

        public string TERMINAL18
        {
            get => GetAttributeRow("TERMINAL18");
            set => UpdateAttributeRow("TERMINAL18", value);
        }

        public string TERMINAL18ADDR
        {
            get => GetAttributeRow("TERMINAL18ADDR");
            set => UpdateAttributeRow("TERMINAL18ADDR", value);
        }

        public string TERMINAL18DESC
        {
            get => GetAttributeRow("TERMINAL18DESC");
            set => UpdateAttributeRow("TERMINAL18DESC", value);
        }

        public string TERMINAL19
        {
            get => GetAttributeRow("TERMINAL19");
            set => UpdateAttributeRow("TERMINAL19", value);
        }

        public string TERMINAL19ADDR
        {
            get => GetAttributeRow("TERMINAL19ADDR");
            set => UpdateAttributeRow("TERMINAL19ADDR", value);
        }

        public string TERMINAL19DESC
        {
            get => GetAttributeRow("TERMINAL19DESC");
            set => UpdateAttributeRow("TERMINAL19DESC", value);
        }

        public string TERMINAL20
        {
            get => GetAttributeRow("TERMINAL20");
            set => UpdateAttributeRow("TERMINAL20", value);
        }

        public string TERMINAL20ADDR
        {
            get => GetAttributeRow("TERMINAL20ADDR");
            set => UpdateAttributeRow("TERMINAL20ADDR", value);
        }

        public string TERMINAL20DESC
        {
            get => GetAttributeRow("TERMINAL20DESC");
            set => UpdateAttributeRow("TERMINAL20DESC", value);
        }

        /// <summary>
        /// User-defined tags run from USERDEF01 to USERDEF15, also with two digits.
        /// </summary>
        public string USERDEF01
        {
            get => GetAttributeRow("USERDEF01");
            set => UpdateAttributeRow("USERDEF01", value);
        }

        public string USERDEF02
        {
            get => GetAttributeRow("USERDEF02");
            set => UpdateAttributeRow("USERDEF02", value);
        }

        public string USERDEF03
        {
            get => GetAttributeRow("USERDEF03");
            set => UpdateAttributeRow("USERDEF03", value);
        }

        public string USERDEF04
        {
            get => GetAttributeRow("USERDEF04");
            set => UpdateAttributeRow("USERDEF04", value);
        }

        public string USERDEF05
        {
            get => GetAttributeRow("USERDEF05");
            set => UpdateAttributeRow("USERDEF05", value);
        }

        public string USERDEF06
        {
            get => GetAttributeRow("USERDEF06");
            set => UpdateAttributeRow("USERDEF06", value);
        }

        public string USERDEF07
        {
            get => GetAttributeRow("USERDEF07");
            set => UpdateAttributeRow("USERDEF07", value);
        }

        public string USERDEF08
        {
            get => GetAttributeRow("USERDEF08");
            set => UpdateAttributeRow("USERDEF08", value);
        }

        public string USERDEF09
        {
            get => GetAttributeRow("USERDEF09");
            set => UpdateAttributeRow("USERDEF09", value);
        }

        public string USERDEF10
        {
            get => GetAttributeRow("USERDEF10");
            set => UpdateAttributeRow("USERDEF10", value);
        }

        public string USERDEF11
        {
            get => GetAttributeRow("USERDEF11");
            set => UpdateAttributeRow("USERDEF11", value);
        }

        public string USERDEF12
        {
            get => GetAttributeRow("USERDEF12");
            set => UpdateAttributeRow("USERDEF12", value);
        }

        public string USERDEF13
        {
            get => GetAttributeRow("USERDEF13");
            set => UpdateAttributeRow("USERDEF13", value);
        }

        public string USERDEF14
        {
            get => GetAttributeRow("USERDEF14");
            set => UpdateAttributeRow("USERDEF14", value);
        }

        public string USERDEF15
        {
            get => GetAttributeRow("USERDEF15");
            set => UpdateAttributeRow("USERDEF15", value);
        }

        /// <summary>Makes the current values the ones HasChange compares with.</summary>
        public void AcceptChanges()
        {
            // The snapshot is built through the same constructor, which does not carry Address, so
            // Address is copied by hand. Without this line, every record with an address would
            // report a change straight after AcceptChanges.
            _original = new BrowsablePageSymbolRecord(this) { Address = Address };
        }

        /// <summary>True when a read-write property differs from its value at AcceptChanges.</summary>
        [Browsable(false)]
        public bool HasChange
        {
            get
            {
                // Before AcceptChanges nothing counts as changed, however the properties have been
                // set.
                if (_original == null)
                {
                    return false;
                }
                // Compares every public, read-write, non-indexed instance property of the runtime
                // type, inherited ones included. A read-write property added here or in a subclass
                // is therefore checked with no further code, and read-only ones never are. Values
                // are compared, not edits: setting MAKER to "X" and then back to its old value
                // leaves HasChange false. The static Equals treats two nulls as equal, but null
                // and an empty string as different. Each call reads more than a hundred properties
                // twice by reflection, once on this record and once on the snapshot.
                return GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    .Any(p => !Equals(p.GetValue(this, null), p.GetValue(_original, null)));
            }
        }
    }
}
