// Stand-in for Brimeto.Vce.Core.Query.SelectableEntityTypes of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace Brimeto.Vce.Core.Query
{
    /// <summary>How the query engine reads a field of an entity of each type.</summary>
    public static class SelectableEntityTypes
    {
        /// <summary>For each type, the getter of the field (a QueryPropertyGetter), or null where the type has no such field.
        /// A field is read from the type's public property of the field's name (for layer and line style, the serial-number property first).</summary>
        public static IDictionary BuildFieldGetterDictionary(Guid fieldId, params Type[] types)
        {
            var getters = new Hashtable();
            foreach (var type in types.Where(t => t != null))
            {
                PropertyInfo property = PropertyNames(fieldId).Select(n => type.GetProperty(n, BindingFlags.Public | BindingFlags.Instance)).FirstOrDefault(p => p != null && p.CanRead && p.GetIndexParameters().Length == 0);
                getters[type] = property == null ? null : (QueryPropertyGetter)(instance => property.GetValue(instance));
            }
            return getters;
        }

        private static string[] PropertyNames(Guid fieldId)
        {
            if (fieldId == InvariantFieldIds.Name) return new[] { "Name" };
            if (fieldId == InvariantFieldIds.Color) return new[] { "Color" };
            if (fieldId == InvariantFieldIds.Layer) return new[] { "LayerSerial", "LayerSerialNumber", "Layer" };
            if (fieldId == InvariantFieldIds.LineStyle) return new[] { "LineStyleSerial", "LineStyleSerialNumber", "LineStyle" };
            if (fieldId == InvariantFieldIds.FillColor) return new[] { "FillColor" };
            if (fieldId == InvariantFieldIds.FillTransparency) return new[] { "FillTransparency" };
            if (fieldId == InvariantFieldIds.FeatureCodes) return new[] { "FeatureCodes" };
            return new string[0];
        }

        /// <summary>
        /// The field's getter for the types and, when inheriting, for every loaded type derived from one of them; the
        /// whole-object field is read as the entity itself.
        /// </summary>
        public static IDictionary BuildFieldGetterDictionary(Guid fieldId, Type[] types, bool inheriting)
        {
            Type[] all = !inheriting ? types : AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(assembly => { try { return assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => !t.IsAbstract && types.Any(type => type.IsAssignableFrom(t)))
                .Concat(types)
                .Distinct()
                .ToArray();
            if (fieldId != SelectionEngine.FieldGetters.WholeObjectGetter) return BuildFieldGetterDictionary(fieldId, all);
            var getters = new Hashtable();
            foreach (Type type in all) getters[type] = (QueryPropertyGetter)(instance => instance);
            return getters;
        }

        /// <summary>The invariant fields (name, colour, layer, line style, fill, features) that every one of the types has.</summary>
        public static System.Collections.Generic.IEnumerable<FieldDefinition> IntersectionOfFields(params Type[] types)
        {
            var fields = new[] { InvariantFieldIds.Name, InvariantFieldIds.Color, InvariantFieldIds.Layer, InvariantFieldIds.LineStyle, InvariantFieldIds.FillColor, InvariantFieldIds.FillTransparency, InvariantFieldIds.FeatureCodes };
            foreach (Guid id in fields)
            {
                IDictionary getters = BuildFieldGetterDictionary(id, types);
                if (types.Length > 0 && types.All(t => getters[t] != null))
                    yield return new FieldDefinition { Name = PropertyNames(id)[PropertyNames(id).Length - 1], Id = id, Getter = (QueryPropertyGetter)getters[types[0]], Owner = types[0] };
            }
        }

        /// <summary>For each type, the setter of the field (an UpdatePropertySetter) where the type's property of the field's name
        /// (as the getters read it) can be written; types without one are left out.</summary>
        public static IDictionary BuildFieldSetterDictionary(Guid fieldId, params Type[] types)
        {
            var setters = new Hashtable();
            foreach (var type in types.Where(t => t != null))
            {
                PropertyInfo property = PropertyNames(fieldId).Select(n => type.GetProperty(n, BindingFlags.Public | BindingFlags.Instance)).FirstOrDefault(p => p != null && p.CanRead && p.GetIndexParameters().Length == 0);
                if (property != null && property.CanWrite)
                    setters[type] = (UpdatePropertySetter)((instance, value) => property.SetValue(instance, value));
            }
            return setters;
        }
    }
}
