// Stand-in for Brimeto.Vce.Core.Query.SelectableEntityTypes of the host application's SDK: the getters of a
// queried field for the entity types a selection looks at. A field is read from the property named like its id in
// InvariantFieldIds; the whole-object field is the member itself.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace Brimeto.Vce.Core.Query
{
    public static class SelectableEntityTypes
    {
        /// <summary>The field's getter for each type given.</summary>
        public static IDictionary BuildFieldGetterDictionary(Guid fieldId, params Type[] types)
        {
            var getters = new Hashtable();
            foreach (Type type in types)
            {
                getters[type] = GetterFor(fieldId, type);
            }
            return getters;
        }

        /// <summary>The field's getter for the types and, when inheriting, for every loaded type derived from one of them.</summary>
        public static IDictionary BuildFieldGetterDictionary(Guid fieldId, Type[] types, bool inheriting)
        {
            if (!inheriting) return BuildFieldGetterDictionary(fieldId, types);
            Type[] derived = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(assembly => { try { return assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => !t.IsAbstract && types.Any(type => type.IsAssignableFrom(t)))
                .Concat(types)
                .Distinct()
                .ToArray();
            return BuildFieldGetterDictionary(fieldId, derived);
        }

        private static QueryPropertyGetter GetterFor(Guid fieldId, Type type)
        {
            if (fieldId == SelectionEngine.FieldGetters.WholeObjectGetter) return instance => instance;
            FieldInfo named = typeof(InvariantFieldIds).GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => f.FieldType == typeof(Guid) && (Guid)f.GetValue(null) == fieldId);
            PropertyInfo property = named == null ? null : type.GetProperty(named.Name, BindingFlags.Public | BindingFlags.Instance);
            if (property == null || property.GetIndexParameters().Length > 0) return null;
            return instance => property.GetValue(instance, null);
        }
    }
}
