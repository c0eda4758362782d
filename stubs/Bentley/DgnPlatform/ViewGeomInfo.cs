// Stand-in for Bentley.DgnPlatform.ViewGeomInfo of the design application (not available here): a view's geometry
// settings, of which the files read and set the flags (128 marks a view group's active view).
namespace Bentley.DgnPlatform
{
    public class ViewGeomInfo
    {
        public uint Flags { get; set; }
    }
}
