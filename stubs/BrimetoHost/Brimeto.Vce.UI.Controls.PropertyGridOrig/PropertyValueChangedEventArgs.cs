// Stand-in for Brimeto.Vce.UI.Controls.PropertyGridOrig.PropertyValueChangedEventArgs of the host application: which property of the edited objects changed, and from what.
using System;

namespace Brimeto.Vce.UI.Controls.PropertyGridOrig
{
    public class PropertyValueChangedEventArgs : EventArgs
    {
        public PropertyValueChangedEventArgs(string propertyName, object oldValue)
        {
            PropertyName = propertyName;
            OldValue = oldValue;
        }

        public string PropertyName { get; }
        public object OldValue { get; }
    }
}
