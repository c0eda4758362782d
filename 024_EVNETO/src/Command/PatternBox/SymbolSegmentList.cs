/*
 * Pairs an integer ID with a display name, both set by the constructor and writable afterward.
 */
using System.Windows.Forms;
using Itjp.Ijcad.Runtime;

namespace EVNETO.Command.PatternBox
{
    public class SymbolSegmentList
    {
        public int ID { get; set; }
        public string DisplayName { get; set; }
        public SymbolSegmentList(int id, string displayName)
        {
            this.ID = id;
            this.DisplayName = displayName;
        }
    }
}
