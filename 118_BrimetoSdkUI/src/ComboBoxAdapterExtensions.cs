using System.Linq;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Extension class for <see cref="IComboBoxAdapter"/> that takes advantage of
    /// <see cref="NamedListItem{TValue}"/> to simplify UI code. Instead of dealing with
    /// SelectedIndex bindings with lists, code can use SelectedItem bindings with
    /// these helper extensions.
    /// </summary>
    public static class ComboBoxAdapterExtensions
    {
        /// <summary>
        /// Gets the userdata value currently selected in a combo box, where the
        /// userdata is strictly-typed to TValue.
        /// </summary>
        /// <typeparam name="TValue">The userdata type.</typeparam>
        /// <param name="comboBox">The combo box adapter.</param>
        /// <returns>The currently selected item's userdata value.</returns>
        public static TValue GetNamedValue<TValue>(this IComboBoxAdapter comboBox)
        {
            return comboBox.SelectedIndex <= -1 ?
                default(TValue) :
                ((NamedListItem<TValue>)comboBox.SelectedItem).Value;
        }

        /// <summary>
        /// Sets the combo box's selected item to the list item in the combo box's Items
        /// that matches the specified userdata value.
        /// </summary>
        /// <typeparam name="TValue">The userdata type.</typeparam>
        /// <param name="comboBox">The combo box adapter.</param>
        /// <param name="value">The userdata value.</param>
        public static void SelectNamedValue<TValue>(this IComboBoxAdapter comboBox, TValue value)
        {
            comboBox.SelectedItem = comboBox.Items.OfType<NamedListItem<TValue>>().FirstOrDefault(a => a.Value.Equals(value));
        }
    }
}
