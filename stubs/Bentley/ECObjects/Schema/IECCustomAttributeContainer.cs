// Stand-in for Bentley.ECObjects.Schema.IECCustomAttributeContainer of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    public interface IECCustomAttributeContainer
    {
        IECInstance GetCustomAttributes(string className);
        IECInstance[] GetPrimaryCustomAttributes();
        IECInstance[] GetCustomAttributeList();
        void SetCustomAttribute(IECInstance customAttribute);
        void RemoveCustomAttribute(string className);
    }
}
