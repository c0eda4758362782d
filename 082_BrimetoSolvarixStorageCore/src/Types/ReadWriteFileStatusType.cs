/*
 * Progress states numbered implicitly from None at 0 to DeviceSpecificData at 12; Properties
 * through Graphics take 4 to 8 in declaration order.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// legacy, being deprecated
    /// </summary>
    public enum ReadWriteFileStatusType
    {
        None = 0,
        Pending,
        Canceled,
        UpgradeRequired,
        Properties,
        Symbols,
        LayerStylesGroups,
        Nodes,
        Graphics,
        Finished,
        InvalidVersion,
        FileError,
        DeviceSpecificData
    }
}
