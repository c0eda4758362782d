// Written from its callers in SsfFeatureReader: the SDK's GNSS construction model, which no file of the first commit holds.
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
