// Stand-in for Bentley.ECSystem.Extensibility.ExtensionDirectory of the EC system framework (not available here): written from what the Bentley parts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Bentley.ECSystem.Extensibility
{
    /// <summary>
    /// Finds, in the loaded assemblies, the non-abstract classes marked [ECExtension] that implement a
    /// type, and keeps one shared instance of each.
    /// </summary>
    public static class ExtensionDirectory
    {
        static readonly Dictionary<Type, object> s_shared = new Dictionary<Type, object>();

        public static Array GetSharedImplementationsOf(Type type)
        {
            List<object> found = new List<object>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    if (t == null || t.IsAbstract || !t.IsDefined(typeof(ECExtensionAttribute), false) || !type.IsAssignableFrom(t))
                        continue;
                    if (t.GetConstructor(Type.EmptyTypes) == null)
                        continue;
                    object instance;
                    lock (s_shared)
                    {
                        if (!s_shared.TryGetValue(t, out instance))
                            s_shared[t] = instance = Activator.CreateInstance(t);
                    }
                    found.Add(instance);
                }
            }
            Array result = Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++)
                result.SetValue(found[i], i);
            return result;
        }
    }
}
