using System.Collections.Generic;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
    public class UniformGridLayoutFake : UIElementAdapterFake, IUniformGridLayoutAdapter, IHaveChildren, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        public UniformGridLayoutFake(CuiFlowDirection flowDirection, int rows, CuiHorizontalAlignment horizontalAlignment)
        {
            FlowDirection = flowDirection;
            Rows = rows;
            HorizontalAlignment = horizontalAlignment;
            Children = new List<IUIElementAdapter>();
        }

        public List<IUIElementAdapter> Children { get; }
        /// <summary>
        /// Interface callers get a fresh array on each read, so changes made to that array do not
        /// reach Children.
        /// </summary>
        IUIElementAdapter[] IHaveChildren.Children => Children.ToArray();

        public CuiFlowDirection FlowDirection { get; }

        public int Rows { get; }

        public CuiHorizontalAlignment HorizontalAlignment { get; }
    }
}
