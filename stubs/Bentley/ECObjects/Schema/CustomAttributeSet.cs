// Stand-in for Bentley.ECObjects.Schema.CustomAttributeSet of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections.Generic;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    /// <summary>The custom attribute instances of one container, keyed by class name; Inherited supplies more to look in.</summary>
    public class CustomAttributeSet : IECCustomAttributeContainer
    {
        readonly List<IECInstance> _items = new List<IECInstance>();
        readonly Func<IEnumerable<IECCustomAttributeContainer>> _inherited;

        public CustomAttributeSet() : this(null) { }

        public CustomAttributeSet(Func<IEnumerable<IECCustomAttributeContainer>> inherited)
        {
            _inherited = inherited;
        }

        public IECInstance GetPrimaryCustomAttributes(string className)
        {
            return _items.Find(i => string.Equals(i.ClassDefinition.Name, className, StringComparison.Ordinal));
        }

        public IECInstance GetPrimaryCustomAttributes(IECClass customAttributeClass) { return GetPrimaryCustomAttributes(customAttributeClass.Name); }
        public IECInstance[] GetPrimaryCustomAttributes() { return _items.ToArray(); }
        public IList<IECInstance> GetPrimaryCustomAttributeList() { return _items.ToArray(); }

        public IECInstance GetCustomAttributes(string className)
        {
            IECInstance own = GetPrimaryCustomAttributes(className);
            if (own != null || _inherited == null)
                return own;
            foreach (IECCustomAttributeContainer c in _inherited())
            {
                IECInstance found = c.GetCustomAttributes(className);
                if (found != null)
                    return found;
            }
            return null;
        }

        public IECInstance GetCustomAttributes(IECClass customAttributeClass) { return GetCustomAttributes(customAttributeClass.Name); }

        public IList<IECInstance> GetCustomAttributes()
        {
            List<IECInstance> all = new List<IECInstance>(_items);
            if (_inherited != null)
                foreach (IECCustomAttributeContainer c in _inherited())
                    foreach (IECInstance i in c.GetCustomAttributes())
                        if (!all.Exists(x => x.ClassDefinition.Name == i.ClassDefinition.Name))
                            all.Add(i);
            return all.ToArray();
        }

        public IList<IECInstance> GetCustomAttributeList() { return GetCustomAttributes(); }

        public void SetCustomAttribute(IECInstance customAttribute)
        {
            if (customAttribute == null)
                throw new ArgumentNullException("customAttribute");
            RemoveCustomAttribute(customAttribute.ClassDefinition.Name);
            _items.Add(customAttribute);
        }

        public bool RemoveCustomAttribute(string className)
        {
            return _items.RemoveAll(i => string.Equals(i.ClassDefinition.Name, className, StringComparison.Ordinal)) > 0;
        }

        public bool RemoveCustomAttribute(IECClass customAttributeClass) { return RemoveCustomAttribute(customAttributeClass.Name); }
    }
}
