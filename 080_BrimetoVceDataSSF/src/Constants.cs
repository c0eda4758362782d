namespace Brimeto.Vce.Data.SSF
{
    /// <summary>
    /// The groups a <see cref="Constant"/> belongs to.
    /// </summary>
    internal static class Constants
    {
        public enum GroupType
        {
            Undefined,
        }
    }
}
