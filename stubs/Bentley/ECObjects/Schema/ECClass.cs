// Stand-in for Bentley.ECObjects.Schema.ECClass of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    public class ECClass : CustomAttributeContainerBase, IECClass
    {
        readonly List<IECProperty> _properties = new List<IECProperty>();
        readonly List<IECClass> _baseClasses = new List<IECClass>();

        public ECClass(string name) : this(name, false) { }

        public ECClass(string name, bool isStruct)
        {
            Name = name;
            IsStruct = isStruct;
            IsDomainClass = !isStruct;
        }

        protected override IEnumerable<IECCustomAttributeContainer> InheritedContainers()
        {
            foreach (IECClass b in _baseClasses)
                yield return b;
        }

        public string Name { get; set; }
        public string DisplayLabel { get; set; }
        public string Description { get; set; }
        public IECSchema Schema { get; set; }
        public bool IsStruct { get; set; }
        public bool IsDomainClass { get; set; }
        public bool IsCustomAttribute { get; set; }

        public bool HasBaseClasses { get { return _baseClasses.Count > 0; } }
        public IECClass[] BaseClasses { get { return _baseClasses.ToArray(); } }

        public void AddBaseClass(IECClass baseClass)
        {
            if (baseClass != null && !_baseClasses.Contains(baseClass))
                _baseClasses.Add(baseClass);
        }

        public void RemoveBaseClass(IECClass baseClass) { _baseClasses.Remove(baseClass); }

        public bool Is(IECClass other)
        {
            if (ECClassHelper.AreEqual(this, other))
                return true;
            foreach (IECClass b in _baseClasses)
                if (b.Is(other))
                    return true;
            return false;
        }

        public bool CanOverride(IECType baseType) { return ReferenceEquals(this, baseType) || (baseType is IECClass && Is((IECClass)baseType)); }

        /// <summary>Finds a property here or, failing that, in a base class.</summary>
        public IECProperty this[string propertyName]
        {
            get
            {
                IECProperty local = FindLocalProperty(propertyName);
                if (local != null)
                    return local;
                foreach (IECClass baseClass in _baseClasses)
                {
                    IECProperty inherited = baseClass[propertyName];
                    if (inherited != null)
                        return inherited;
                }
                return null;
            }
        }

        public IECProperty FindLocalProperty(string propertyName)
        {
            return _properties.Find(p => string.Equals(p.Name, propertyName, StringComparison.Ordinal));
        }

        public void Add(IECProperty property)
        {
            if (property == null)
                throw new ArgumentNullException("property");
            if (FindLocalProperty(property.Name) != null)
                throw new ECObjectsException.DuplicateProperty(property.Name, Name);
            property.ClassDefinition = this;
            foreach (IECClass baseClass in _baseClasses)
            {
                IECProperty inherited = baseClass[property.Name];
                if (inherited != null)
                {
                    property.BaseProperty = inherited;
                    break;
                }
            }
            _properties.Add(property);
        }

        public bool Remove(string propertyName)
        {
            IECProperty p = FindLocalProperty(propertyName);
            return p != null && _properties.Remove(p);
        }

        public virtual IECInstance CreateInstance() { return new ECInstance(this); }

        /// <summary>All properties, the inherited ones first (each name once, the nearest definition wins).</summary>
        public IEnumerator<IECProperty> GetEnumerator() { return GetEnumerator(true); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(true); }

        public IEnumerator<IECProperty> GetEnumerator(bool includeInherited)
        {
            if (!includeInherited)
                return new List<IECProperty>(_properties).GetEnumerator();
            List<IECProperty> all = new List<IECProperty>();
            foreach (IECClass baseClass in _baseClasses)
            {
                IEnumerator e = baseClass.GetEnumerator(true);
                while (e.MoveNext())
                {
                    IECProperty p = (IECProperty)e.Current;
                    if (FindLocalProperty(p.Name) == null && !all.Exists(x => x.Name == p.Name))
                        all.Add(p);
                }
            }
            all.AddRange(_properties);
            return all.GetEnumerator();
        }

        public override string ToString() { return Name; }
    }
}
