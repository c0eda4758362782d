// Stand-in for Bentley.ECObjects.Standards.EncapsulatedECCustomAttribute of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Standards
{
    /// <summary>Reads or removes a custom attribute of a container as its typed wrapper.</summary>
    public static class EncapsulatedECCustomAttribute<TContainer, TAttribute>
        where TContainer : IECCustomAttributeContainer
        where TAttribute : CalculatedECPropertySpecification
    {
        public static TAttribute Get(TContainer container, bool includeInherited, bool throwIfMissing)
        {
            Bentley.ECObjects.Instance.IECInstance ca = container.GetCustomAttributes(CalculatedECPropertySpecification.CAClassName);
            if (ca == null)
            {
                if (throwIfMissing)
                    throw new System.InvalidOperationException(CalculatedECPropertySpecification.CAClassName + " is missing.");
                return null;
            }
            return (TAttribute)CalculatedECPropertySpecification.FromInstance(ca);
        }

        public static void RemoveFrom(TContainer container)
        {
            container.RemoveCustomAttribute(CalculatedECPropertySpecification.CAClassName);
        }
    }
}
