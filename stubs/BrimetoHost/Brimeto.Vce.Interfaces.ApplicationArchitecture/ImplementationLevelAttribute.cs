// Stand-in for Brimeto.Vce.Interfaces.ApplicationArchitecture.ImplementationLevelAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Reflection;

namespace Brimeto.Vce.Interfaces.ApplicationArchitecture
{
    /// <summary>Marks the layer an assembly belongs to; a scanner of one layer takes no assembly of a higher layer.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ImplementationLevelAttribute : Attribute
    {
        public ImplementationLevelAttribute(ImplementationLevel level) { Level = level; }

        public ImplementationLevel Level { get; }

        /// <summary>Throws when the assembly marks itself as of a higher layer than the one given; an unmarked assembly passes.</summary>
        public static void CheckAssemblyLevel(Assembly assembly, ImplementationLevel level)
        {
            var mark = (ImplementationLevelAttribute)GetCustomAttribute(assembly, typeof(ImplementationLevelAttribute));
            if (mark != null && mark.Level > level)
                throw new InvalidOperationException("Assembly " + assembly.GetName().Name + " is of level " + mark.Level + ", above " + level + ".");
        }
    }
}
