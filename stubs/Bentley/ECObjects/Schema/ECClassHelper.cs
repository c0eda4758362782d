// Stand-in for Bentley.ECObjects.Schema.ECClassHelper of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections.Generic;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    public static class ECClassHelper
    {
        /// <summary>Same class: same name in schemas of the same full name.</summary>
        public static bool AreEqual(IECClass a, IECClass b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (a == null || b == null)
                return false;
            if (!string.Equals(a.Name, b.Name, StringComparison.Ordinal))
                return false;
            if (a.Schema == null || b.Schema == null)
                return a.Schema == b.Schema;
            return string.Equals(a.Schema.FullName, b.Schema.FullName, StringComparison.Ordinal);
        }

        /// <summary>The class that declares the property: the highest base class that has it locally.</summary>
        public static IECClass GetOriginClass(IECClass ecClass, IECProperty property)
        {
            if (ecClass == null || property == null)
                return null;
            foreach (IECClass baseClass in ecClass.BaseClasses)
            {
                IECClass origin = GetOriginClass(baseClass, property);
                if (origin != null)
                    return origin;
            }
            return ecClass.FindLocalProperty(property.Name) != null ? ecClass : null;
        }

        /// <summary>
        /// For each custom attribute, the class (this one or a base class) on which it is set primarily
        /// (on the named property of that class, when a property name is given).
        /// </summary>
        public static Dictionary<IECInstance, IECClass> GetContainingClassForCustomAttributes(IECClass ecClass, string propertyName, bool includeBaseClasses, IECInstance[] customAttributes)
        {
            Dictionary<IECInstance, IECClass> result = new Dictionary<IECInstance, IECClass>();
            foreach (IECInstance attribute in customAttributes)
            {
                IECClass holder = FindHolder(ecClass, propertyName, includeBaseClasses, attribute);
                if (holder != null)
                    result[attribute] = holder;
            }
            return result;
        }

        static IECClass FindHolder(IECClass ecClass, string propertyName, bool includeBaseClasses, IECInstance attribute)
        {
            IECCustomAttributeContainer container = string.IsNullOrEmpty(propertyName) ? (IECCustomAttributeContainer)ecClass : ecClass.FindLocalProperty(propertyName);
            if (container != null && container.GetPrimaryCustomAttributeList().Contains(attribute))
                return ecClass;
            if (includeBaseClasses)
                foreach (IECClass baseClass in ecClass.BaseClasses)
                {
                    IECClass holder = FindHolder(baseClass, propertyName, true, attribute);
                    if (holder != null)
                        return holder;
                }
            return null;
        }
    }
}
