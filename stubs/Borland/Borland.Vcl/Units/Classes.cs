// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Classes): the class and component registry of the Pascal Classes unit.
using System;
using System.Collections.Generic;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
    public sealed class Classes
    {
        private static readonly Dictionary<string, ClassReference> registered = new Dictionary<string, ClassReference>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, List<ClassReference>> palette = new Dictionary<string, List<ClassReference>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A second class with the same name replaces the first here; Delphi raises EFilerError
        /// instead.
        /// </summary>
        public static void RegisterClass(ClassReference aClass)
        {
            lock (registered) registered[aClass.InstanceType.Name] = aClass;
        }

        public static void RegisterClasses(ClassReference[] classes)
        {
            foreach (ClassReference c in classes) RegisterClass(c);
        }

        /// <summary>Registers components on a palette page; they are also registered as classes.</summary>
        public static void RegisterComponents(string page, ClassReference[] components)
        {
            lock (palette)
            {
                List<ClassReference> list;
                if (!palette.TryGetValue(page, out list)) palette[page] = list = new List<ClassReference>();
                list.AddRange(components);
            }
            RegisterClasses(components);
        }

        public static ClassReference GetClass(string className)
        {
            ClassReference c;
            lock (registered) return registered.TryGetValue(className, out c) ? c : null;
        }

        public static ClassReference FindClass(string className)
        {
            ClassReference c = GetClass(className);
            if (c == null) throw new EClassNotFound(string.Format("Class {0} not found", className));
            return c;
        }

        public static ClassReference[] PaletteComponents(string page)
        {
            lock (palette)
            {
                List<ClassReference> list;
                return palette.TryGetValue(page, out list) ? list.ToArray() : new ClassReference[0];
            }
        }
    }
}
