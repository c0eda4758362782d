// Stand-in for Brimeto.Vce.Graphics.FillStyle of the host application's SDK: how the renderer fills a polygon of a bag.
namespace Brimeto.Vce.Graphics
{
    public enum FillStyle
    {
        Off,
        Solid,
        Hollow,
        FillStyle_Gouraud,
        /// <summary>Filled, with its outline drawn.</summary>
        FillAndOutline
    }
}
