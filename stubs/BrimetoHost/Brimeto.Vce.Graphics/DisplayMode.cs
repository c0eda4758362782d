// Stand-in for Brimeto.Vce.Graphics.DisplayMode of the host application's SDK: how a surface is drawn (a set of flags).
namespace Brimeto.Vce.Graphics
{
    [System.Flags]
    public enum DisplayMode
    {
        Off = 0,
        WireFrame = 1,
        Solid = 2,
        Shaded = 4,
        DisplayPerimeter = 8,
        DisplayWireframeMode = 16,
        DisplayModelLabel = 32,
        DisplayVertexLabel = 64,
        UseArrows = 128,
        // The combinations the takeoff names: the shaded surface with its perimeter, and every part drawn.
        Full = Shaded | DisplayPerimeter,
        All = WireFrame | Solid | Shaded | DisplayPerimeter,
        // The volume surfaces' modes: the base surface's texture shown, the volume drawn, cut and fill coloured.
        ShowModel3DBaseTexture = 1 << 25,
        VOLUME = 1 << 26,
        Cut2 = 1 << 27,
        Fill2 = 1 << 28
    }
}
