// Stand-in for Brimeto.Vce.UI.Wrapper.CADWrapperHelper of the host application's SDK: gives a text the properties of the
// text style it names (height in the world, width factor, slant, flipping, white-out).
namespace Brimeto.Vce.UI.Wrapper
{
    public static class CADWrapperHelper
    {
        public static void SetTextPropertiesFromTextStyle(Brimeto.Vce.Core.Components.Project project, Brimeto.Vce.ForeignCad.MText text)
        {
            if (!(project?.Concordance.Lookup(text.TextStyleSerial) is Brimeto.Vce.Core.Components.TextStyle style))
                return;
            text.Height = style.GetWorldHeight(project);
            text.WidthFactor = style.WidthFactor;
            text.ObliqueAngle = style.ObliqueAngle;
            text.AutoFlip = style.AutoFlip;
            text.AddWhiteOut = style.WhiteOut;
        }
    }
}
