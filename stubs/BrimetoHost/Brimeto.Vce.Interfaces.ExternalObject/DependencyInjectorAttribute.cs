// Stand-in for Brimeto.Vce.Interfaces.ExternalObject.DependencyInjectorAttribute of the host application's SDK: marks a part's class
// that registers its services in the host's container.
using System;

namespace Brimeto.Vce.Interfaces.ExternalObject
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class DependencyInjectorAttribute : Attribute
    {
    }
}
