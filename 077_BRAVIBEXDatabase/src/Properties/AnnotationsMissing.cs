using System;

namespace BRAVIBEX.Database.Properties
{
    /// <summary>How a member marked with <see cref="UsedImplicitlyAttribute"/> is used implicitly.</summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = 0
    }

    /// <summary>What a <see cref="UsedImplicitlyAttribute"/> applies to.</summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = 0
    }

    /// <summary>Marks a value as a path to a file or folder, relative to the project.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public class PathReferenceAttribute : Attribute
    {
    }
}
