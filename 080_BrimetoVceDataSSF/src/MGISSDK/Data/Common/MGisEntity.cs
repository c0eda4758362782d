// The SDK's GNSS construction model, as SsfFeatureReader uses it.
namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>A project member made from a feature, with the construction it came from.</summary>
    public class MGisEntity
    {
        public MGisEntity(Construction construction, uint serialNumber)
        {
            Construction = construction;
            SerialNumber = serialNumber;
        }

        public Construction Construction { get; }
        public uint SerialNumber { get; }
    }
}
