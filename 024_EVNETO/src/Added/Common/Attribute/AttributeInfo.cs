using System.Collections.Generic;

namespace EVNETO.Common.Attribute
{
    /// <summary>
    /// The attribute set of a project tree node: which master attribute definition it follows
    /// (InfoID, with its name and base) and the values of its attribute slots (Info_1 to Info_50).
    /// </summary>
    public class AttributeInfo
    {
        public long InfoID { get; set; } = -1;
        public long BaseID { get; set; } = -1;
        public string InfoName { get; set; } = string.Empty;
        public List<string> InfoList { get; set; } = new List<string>();
    }
}
