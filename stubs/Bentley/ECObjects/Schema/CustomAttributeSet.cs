// Stand-in for Bentley.ECObjects.Schema.CustomAttributeSet of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections.Generic;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    /// <summary>The custom attribute instances held by a schema, class, property or relationship end, keyed by class name.</summary>
    public class CustomAttributeSet : IECCustomAttributeContainer
    {
        readonly List<IECInstance> _items = new List<IECInstance>();

        public IECInstance GetCustomAttributes(string className)
        {
            return _items.Find(i => string.Equals(i.ClassDefinition.Name, className, StringComparison.Ordinal));
        }

        public IECInstance[] GetPrimaryCustomAttributes()
        {
            return _items.ToArray();
        }

        public IECInstance[] GetCustomAttributeList()
        {
            return _items.ToArray();
        }

        public void SetCustomAttribute(IECInstance customAttribute)
        {
            if (customAttribute == null)
                throw new ArgumentNullException("customAttribute");
            RemoveCustomAttribute(customAttribute.ClassDefinition.Name);
            _items.Add(customAttribute);
        }

        public void RemoveCustomAttribute(string className)
        {
            _items.RemoveAll(i => string.Equals(i.ClassDefinition.Name, className, StringComparison.Ordinal));
        }
    }
}
