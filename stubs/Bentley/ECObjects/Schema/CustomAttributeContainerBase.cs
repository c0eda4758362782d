// Stand-in for Bentley.ECObjects.Schema.CustomAttributeContainerBase of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using Bentley.Collections;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    /// <summary>Shared part of schemas, classes, properties and relationship ends: custom attributes and extended data.</summary>
    public abstract class CustomAttributeContainerBase : IECCustomAttributeContainer, IHasNamedValues
    {
        readonly CustomAttributeSet _attributes;
        readonly NamedValueBag _extendedData = new NamedValueBag();

        protected CustomAttributeContainerBase() { _attributes = new CustomAttributeSet(InheritedContainers); }

        protected virtual IEnumerable<IECCustomAttributeContainer> InheritedContainers() { yield break; }

        public NamedValueBag ExtendedData { get { return _extendedData; } }
        public NamedValueBag ExtendedDataValueSetter { get { return _extendedData; } }
        public NamedValueBag NamedValues { get { return _extendedData; } }

        public IECInstance GetCustomAttributes(string className) { return _attributes.GetCustomAttributes(className); }
        public IECInstance GetCustomAttributes(IECClass customAttributeClass) { return _attributes.GetCustomAttributes(customAttributeClass); }
        public IList<IECInstance> GetCustomAttributes() { return _attributes.GetCustomAttributes(); }
        public IList<IECInstance> GetCustomAttributeList() { return _attributes.GetCustomAttributeList(); }
        public IECInstance GetPrimaryCustomAttributes(string className) { return _attributes.GetPrimaryCustomAttributes(className); }
        public IECInstance GetPrimaryCustomAttributes(IECClass customAttributeClass) { return _attributes.GetPrimaryCustomAttributes(customAttributeClass); }
        public IECInstance[] GetPrimaryCustomAttributes() { return _attributes.GetPrimaryCustomAttributes(); }
        public IList<IECInstance> GetPrimaryCustomAttributeList() { return _attributes.GetPrimaryCustomAttributeList(); }
        public void SetCustomAttribute(IECInstance customAttribute) { _attributes.SetCustomAttribute(customAttribute); }
        public bool RemoveCustomAttribute(string className) { return _attributes.RemoveCustomAttribute(className); }
        public bool RemoveCustomAttribute(IECClass customAttributeClass) { return _attributes.RemoveCustomAttribute(customAttributeClass); }
    }
}
