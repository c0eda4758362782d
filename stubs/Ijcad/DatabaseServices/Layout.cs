// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Layout: a named sheet of the drawing, with its plot settings and block.
namespace Itjp.Ijcad.DatabaseServices
{
    public class Layout : PlotSettings
    {
        public Layout() : base(false) { }

        public string LayoutName { get; set; } = "";
        public int TabOrder { get; set; }
        public ObjectId BlockTableRecordId { get; set; }
    }
}
