// Stand-in for Brimeto.Vce.UI.Controls.PropertyGrid.PropertyValueChangedEventArgs of the host application: which property changed, and from what.
namespace Brimeto.Vce.UI.Controls.PropertyGrid
{
    public class PropertyValueChangedEventArgs : Brimeto.Vce.UI.Controls.PropertyGridOrig.PropertyValueChangedEventArgs
    {
        public PropertyValueChangedEventArgs(string propertyName, object oldValue) : base(propertyName, oldValue) { }
    }
}
