// Stand-in for Bentley.ECObjects.Schema.IECClass of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections;
using Bentley.Collections;
using Bentley.ECObjects;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    public interface IECClass : IECNamed, IECType, IECCustomAttributeContainer, System.Collections.Generic.IEnumerable<IECProperty>
    {
        new string Name { get; set; }
        string Description { get; set; }
        IECSchema Schema { get; set; }
        bool IsStruct { get; set; }
        bool IsDomainClass { get; set; }
        bool IsCustomAttribute { get; set; }
        bool HasBaseClasses { get; }
        IECClass[] BaseClasses { get; }
        void AddBaseClass(IECClass baseClass);
        void RemoveBaseClass(IECClass baseClass);
        /// <summary>True when this class is the other one or derives from it.</summary>
        bool Is(IECClass other);
        IECProperty this[string propertyName] { get; }
        IECProperty FindLocalProperty(string propertyName);
        System.Collections.Generic.IEnumerator<IECProperty> GetEnumerator(bool includeInherited);
        void Add(IECProperty property);
        bool Remove(string propertyName);
        IECInstance CreateInstance();
        NamedValueBag ExtendedData { get; }
        NamedValueBag ExtendedDataValueSetter { get; }
    }
}
