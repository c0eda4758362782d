// Stand-in for Infragistics.Win.UltraWinEditors.UltraComboEditor of the Infragistics WinForms controls: a combo box over a
// list of value items.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraComboEditor : Control, System.ComponentModel.ISupportInitialize
    {
        public ValueListItemsCollection Items { get; } = new ValueListItemsCollection();

        /// <summary>How the items are drawn.</summary>
        public Appearance ItemAppearance { get; set; } = new Appearance();

        /// <summary>The index of the first item whose text (or value, where it has no text) is the given text; -1 where none is.</summary>
        public int FindStringExact(string text)
            => Items.FindIndex(i => string.Equals(i.DisplayText ?? i.DataValue?.ToString(), text));

        private int selectedIndex = -1;

        /// <summary>The index of the item picked (-1: none); setting it raises ValueChanged and SelectionChanged.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Items.Count)
                    throw new System.ArgumentOutOfRangeException(nameof(value));
                if (value == selectedIndex)
                    return;
                selectedIndex = value;
                ValueChanged?.Invoke(this, System.EventArgs.Empty);
                SelectionChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        public event System.EventHandler ValueChanged;
        public event System.EventHandler SelectionChanged;
        /// <summary>Raised before the list drops down (a handler may cancel it).</summary>
        public event System.ComponentModel.CancelEventHandler BeforeDropDown;
        /// <summary>Raised after the list closed.</summary>
        public event System.EventHandler AfterCloseUp;

        public Appearance Appearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public int DropDownListWidth { get; set; }
        public DropDownResizeHandleStyle DropDownResizeHandleStyle { get; set; }
        public DropDownStyle DropDownStyle { get; set; }
        public int MaxDropDownItems { get; set; } = 8;
        public bool SupportsZooming { get; set; }

        /// <summary>The editor's list of values (its items).</summary>
        public ValueList ValueList => valueList ?? (valueList = new ValueList());
        private ValueList valueList;

        /// <summary>The designer's batch of settings (nothing waits for its end here).</summary>
        public void BeginInit() { }

        public void EndInit() { }
    }
}
