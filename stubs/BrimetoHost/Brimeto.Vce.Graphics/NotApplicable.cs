// Stand-in for Brimeto.Vce.Graphics.NotApplicable of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Graphics
{
    /// <summary>The colour that means "does not apply" (as for a selection of entities whose colours differ).</summary>
    public static class NotApplicable
    {
        public static readonly System.Drawing.Color Color = System.Drawing.Color.FromArgb(0, 0, 0, 3);
    }
}
