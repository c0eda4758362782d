// Stand-in for Brimeto.Vce.Graphics.GridVolumeColorMap of the host application's SDK: what a grid volume's cells are coloured by.
namespace Brimeto.Vce.Graphics
{
    public enum GridVolumeColorMap
    {
        GV_CutFill,
        GV_Elevation,
        BlueGreenRed,
        GreyWhite
    }
}
