// Stand-in for Brimeto.Vce.UI.Utilities.CommandAttributes.CommandInstantiationAttribute of the host application's SDK: how long
// the host keeps the instance of the command it marks.
using System;

namespace Brimeto.Vce.UI.Utilities.CommandAttributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class CommandInstantiationAttribute : Attribute
    {
        public CommandInstantiationAttribute(CommandInstantiationScope scope)
        {
            Scope = scope;
        }

        public CommandInstantiationScope Scope { get; }
    }
}
