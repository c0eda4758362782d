namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Generic type class that represents a 'named' value pair item. This is used for binding
    /// a value type to a UI surface (like a combobox) where UI only sees the caption as a string.
    /// </summary>
    /// <typeparam name="TValue">The type on the value for the item</typeparam>
    public class NamedListItem<TValue>
    {
        private readonly TValue value;
        private readonly string caption;

        /// <summary>
        /// Constructs a named list item with the specified value and caption.
        /// </summary>
        /// <param name="value">The underlying value of this instance.</param>
        /// <param name="caption">The user-displayable caption of this instance.</param>
        public NamedListItem(TValue value, string caption)
        {
            this.value = value;
            this.caption = caption;
        }

        /// <summary>
        /// The underlying named value.
        /// </summary>
        public TValue Value => value;

        /// <summary>
        /// The user-displayable caption.
        /// </summary>
        public string Caption => caption;

        /// <summary>
        /// Overridden string representation of this instance, returns its Caption.
        /// </summary>
        /// <returns>The caption of this instance.</returns>
        public override string ToString()
        {
            return Caption;
        }
    }
}
