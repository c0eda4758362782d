using System;

namespace Brimeto.ExternalService.Core.Activity
{
    /// <summary>
    /// <para>
    /// The attribute to declare a class as an activity to be registerd to a activity plugin.
    /// </para>
    /// <para>
    /// An activity class is required to implement the <see cref="IActivity"/> and <see cref="IActivityDeclaration"/>.
    /// Check the remarks of each to find out how to design an activity properly. 
    /// Please also check out the functioning activities in <see cref="ActivityDeclaration"/> of this library while learning
    /// how to implement activity for ADS Plugin for .NET.
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class ActivityAttribute : Attribute
    {
    }
}
