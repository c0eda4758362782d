// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the site tying a component to its owner and name.
using System.ComponentModel;

namespace Borland.Vcl
{
    public class TComponentSite : ISite
    {
        private readonly IComponent component;

        public TComponentSite(IComponent component) { this.component = component; }

        public IComponent Component { get { return component; } }
        public IContainer Container { get { return null; } }
        public bool DesignMode { get { return false; } }
        public string Name { get { return TComponentHelper.GetName((System.ComponentModel.Component)component); } set { TComponentHelper.SetName((System.ComponentModel.Component)component, value); } }
        public object GetService(System.Type serviceType) { return null; }
    }
}
