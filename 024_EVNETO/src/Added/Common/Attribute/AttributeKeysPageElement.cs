/*
 * Attribute tag names for symbols on a page, each value spelled the same as its constant's name.
 */
namespace EVNETO.Common.Attribute
{
    /// <summary>
    /// Tags of the attributes a symbol on a page carries.
    /// </summary>
    public static class AttributeKeysPageElement
    {
        /// <summary>
        /// These are plain strings, so how they are matched against a drawing's tags is up to the
        /// caller.
        /// </summary>
        public const string TAG = "TAG";
        public const string LOCATION = "LOCATION";
        public const string MAKER = "MAKER";
        public const string CATALOGNO = "CATALOGNO";
        public const string CONTACT = "CONTACT";
        public const string INDEX = "INDEX";
        public const string PINLIST = "PINLIST";
        public const string PINLIST2 = "PINLIST2";
        public const string XREF = "XREF";
        public const string XREFLINK = "XREFLINK";
    }
}
