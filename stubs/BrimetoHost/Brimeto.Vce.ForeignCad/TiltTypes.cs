// Stand-in for Brimeto.Vce.ForeignCad.TiltTypes of the host application's SDK: the name callers compare an entity's tilt to a view
// with (UcsTiltExtensions.GetUcsTiltTo); an entity in the view's plane is not tilted.
namespace Brimeto.Vce.ForeignCad
{
    public static class TiltTypes
    {
        public const UCSHelper.UcsTilt NotTilted = UCSHelper.UcsTilt.Aligned;
    }
}
