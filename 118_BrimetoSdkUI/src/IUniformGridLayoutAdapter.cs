/*
 * A uniform grid layout with children; its flow direction, row count and horizontal alignment can
 * only be read here.
 */
namespace Brimeto.Sdk.UI
{
    public interface IUniformGridLayoutAdapter : IHaveChildren, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        CuiFlowDirection FlowDirection { get; }
        int Rows { get; }
        CuiHorizontalAlignment HorizontalAlignment { get; }
    }
}
