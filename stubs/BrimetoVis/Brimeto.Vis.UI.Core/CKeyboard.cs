// Stand-in for the host's Vis SDK: the state of the modifier keys.
using System.Windows.Input;

namespace Brimeto.Vis.UI.Core
{
    public static class CKeyboard
    {
        public static bool IsControlKeyPressed() => (Keyboard.Modifiers & ModifierKeys.Control) != 0;

        public static bool IsShiftKeyPressed() => (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
    }
}
