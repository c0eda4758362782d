/*
 * Plain update states where AllUpdated equals 3, numerically AttributesUpdated plus
 * GeometryUpdated.
 */
namespace Brimeto.MGISSDK.Data.Common
{
    public enum UpdateStatus
    {
        NoChange = 0,

        AttributesUpdated = 1,

        GeometryUpdated = 2,

        AllUpdated = 3
    }
}
