// Stand-in for Brimeto.Vce.UI.ProjectExplorer2.ImageStationNode of the host application's SDK: the project explorer node
// of an image station (a photo station of a run), with no children.
using Brimeto.Vce.Data.RawData;

namespace Brimeto.Vce.UI.ProjectExplorer2
{
    public class ImageStationNode : SnapInNode<RDPhotoStation>
    {
        public ImageStationNode(IExplorerItem parent, RDPhotoStation station)
            : base(parent, station)
        {
        }
    }
}
