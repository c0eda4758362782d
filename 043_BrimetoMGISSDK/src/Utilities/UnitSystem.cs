/*
 * Two unit systems; Metric is zero, so default(UnitSystem) is Metric.
 */
namespace Brimeto.MGISSDK.Utilities
{
    public enum UnitSystem
    {
        #region Definitions matched to AppServices
        Metric = 0,

        US = 1
        #endregion

    }
}
