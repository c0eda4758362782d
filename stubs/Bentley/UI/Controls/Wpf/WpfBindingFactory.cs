// Stand-in for Bentley.UI.Controls.Wpf.WpfBindingFactory of the design application's UI library (not available here):
// makes bindings to a property path of the bound element itself or of a given object.
using System.Windows.Data;

namespace Bentley.UI.Controls.Wpf
{
    public static class WpfBindingFactory
    {
        public static Binding CreateToSelf(string path)
        {
            return new Binding(path) { RelativeSource = RelativeSource.Self };
        }

        public static Binding CreateToPropertyOfObject(string path, object source)
        {
            return new Binding(path) { Source = source };
        }

        public static Binding CreateToPropertyOfObject(string path, object source, IValueConverter converter)
        {
            return new Binding(path) { Source = source, Converter = converter };
        }

        public static Binding CreateToPropertyOfObject(string path, object source, System.Windows.Controls.ValidationRule rule, UpdateSourceTrigger trigger)
        {
            Binding binding = new Binding(path) { Source = source, UpdateSourceTrigger = trigger };
            binding.ValidationRules.Add(rule);
            return binding;
        }
    }
}
