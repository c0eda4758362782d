// Stand-in for Brimeto.Sdk.Interfaces.UI.SingleRevolutionModeType of the host application's SDK: the numbers of the
// single-revolution modes under the names the panels' designers set on an edit's format properties.
namespace Brimeto.Sdk.Interfaces.UI
{
    public static class SingleRevolutionModeType
    {
        /// <summary>An angle brought into one revolution (the number the other designers set as 2).</summary>
        public const int Normalized = 2;
    }
}
