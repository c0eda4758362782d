// Stand-in for the host application's limit slice window (Brimeto.Vce.UI.Hoops.LimitSliceWindow here; the host stand-in keeps
// Brimeto.Vce.UI.ConstructionCommands.LimitSliceWindow as a namespace other parts import): a 2-D view of a slice of the model along
// a cutting plane, plain: a 2-D view window.
namespace Brimeto.Vce.UI.Hoops
{
    public class LimitSliceWindow : Hoops2dView
    {
    }
}
