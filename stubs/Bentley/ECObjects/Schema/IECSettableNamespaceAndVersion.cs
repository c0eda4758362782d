// Stand-in for Bentley.ECObjects.Schema.IECSettableNamespaceAndVersion of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public interface IECSettableNamespaceAndVersion
    {
        void SetVersionMajor(int versionMajor);
        void SetVersionMinor(int versionMinor);
    }
}
