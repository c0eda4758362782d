// Stand-in for Brimeto.Vce.UI.Controls.Adapters.TextBoxAdapter of the host application's SDK: the text box part of a
// pick-or-type box; it asks its owner what to do when Delete is pressed in it (true: the owner handled it).
using System;

namespace Brimeto.Vce.UI.Controls.Adapters
{
    public class TextBoxAdapter
    {
        public Func<bool> OnDeleteKeyDownAction { get; set; }

        /// <summary>Delete was pressed: whether an owner handled it.</summary>
        public bool DeleteKeyDown()
        {
            var handlers = OnDeleteKeyDownAction;
            if (handlers == null) return false;
            bool handled = false;
            foreach (Func<bool> handler in handlers.GetInvocationList())
                handled |= handler();
            return handled;
        }
    }
}
