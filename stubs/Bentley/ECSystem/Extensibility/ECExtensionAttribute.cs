// Stand-in for Bentley.ECSystem.Extensibility.ECExtensionAttribute of the EC system framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECSystem.Extensibility
{
    /// <summary>Marks a class the extension directory may create.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ECExtensionAttribute : Attribute
    {
    }
}
