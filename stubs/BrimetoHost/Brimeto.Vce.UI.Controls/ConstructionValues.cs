// Stand-in for Brimeto.Vce.UI.Controls.ConstructionValues of the host application's SDK: the values the angle edits' designer
// settings take, as the numbers of the host's single-revolution modes.
namespace Brimeto.Vce.UI.Controls
{
    public static class ConstructionValues
    {
        public static class SingleRevolutionModeValues
        {
            /// <summary>Angles from zero up to one revolution.</summary>
            public const int Zero = (int)Brimeto.Vce.Units.SingleRevolutionMode.Positive;
        }
    }
}
