// Stand-in for Bentley.ECObjects.Schema.IECCustomAttributeContainer of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    /// <summary>
    /// Holds custom attribute instances. The "primary" ones are those set on this container itself;
    /// the plain ones also take those inherited (for classes, from base classes).
    /// </summary>
    public interface IECCustomAttributeContainer
    {
        IECInstance GetCustomAttributes(string className);
        IECInstance GetCustomAttributes(IECClass customAttributeClass);
        IList<IECInstance> GetCustomAttributes();
        IList<IECInstance> GetCustomAttributeList();
        IECInstance GetPrimaryCustomAttributes(string className);
        IECInstance GetPrimaryCustomAttributes(IECClass customAttributeClass);
        IECInstance[] GetPrimaryCustomAttributes();
        IList<IECInstance> GetPrimaryCustomAttributeList();
        void SetCustomAttribute(IECInstance customAttribute);
        bool RemoveCustomAttribute(string className);
        bool RemoveCustomAttribute(IECClass customAttributeClass);
    }
}
