// Stand-in for Brimeto.Vce.Graphics.GridVolumeRenderingType of the host application's SDK: how a grid volume is drawn.
namespace Brimeto.Vce.Graphics
{
    public enum GridVolumeRenderingType
    {
        Mesh,
        Postcard,
        /// <summary>Cells drawn flat in their colour at the top surface.</summary>
        RTTopColor
    }
}
