/*
 * List control fake that keeps its items in a list and tracks the selection as an index, starting
 * at -1 for no selection; SelectedItem is derived from that index.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Brimeto.Sdk.UI.Testing
{
    public class ControlWithListFake : FocusableUIElementAdapterFake, IControlWithListAdapter
    {
        private int m_SelectedIndex = -1;
        private List<object> m_List = new List<object>();
        public ControlWithListFake(UiElementFocusManager focusManager) : base(focusManager) { }
        public Action OnDropDownAction { get; set; }
        public Action OnDropDownClosedAction { get; set; }
        public Action OnSelectionChangeCommittedAction { get; set; }
        public bool Sorted { get; set; }
        public int SelectedIndex
        {
            get => m_SelectedIndex;
            set
            {
                // Assigning the current index again does not fire OnSelectedIndexChangedAction.
                if (m_SelectedIndex != value)
                {
                    m_SelectedIndex = value;
                    OnSelectedIndexChangedAction?.Invoke();
                }
            }
        }
        public object SelectedItem
        {
            // An out-of-range index, including -1, yields null instead of throwing.
            get => (SelectedIndex < 0 || SelectedIndex >= m_List.Count) ? null : m_List[SelectedIndex];
            // An item not in the list has IndexOf -1, which clears the selection. With items {a,
            // b}, assigning c sets the index to -1.
            set => SelectedIndex = m_List.IndexOf(value);
        }

        public string Text { get; set; }
        public bool Enabled { get; set; }
        public Action OnSelectedIndexChangedAction { get; set; }
        public Action OnSpaceBarPressedAction { get; set; }
        public Action OnKeyUpAction { get; set; }
        public IList Items => m_List;
        /// <summary>
        /// Has no setter and is never assigned here, so it stays false.
        /// </summary>
        public bool ListDisplayed { get; }
    }
}
