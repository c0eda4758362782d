// Stand-in for Brimeto.Vce.UI.Controls.AttributeMapping.GetProject of the host application: how the attribute mapper finds the project.
namespace Brimeto.Vce.UI.Controls.AttributeMapping
{
    public delegate Brimeto.Vce.Interfaces.Client.IProject GetProject();
}
