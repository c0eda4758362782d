// Stand-in for Brimeto.Vce.UI.Controls.UIWrapperAttribute of the host application's SDK: names the entity type a UI wrapper shows.
using System;

namespace Brimeto.Vce.UI.Controls
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class UIWrapperAttribute : Attribute
    {
        public UIWrapperAttribute(Type wrappedType)
        {
            WrappedType = wrappedType;
        }

        public Type WrappedType { get; }
    }
}
