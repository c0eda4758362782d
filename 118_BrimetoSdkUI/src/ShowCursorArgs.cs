/*
 * Carries a Handled flag that starts false and can be set by handlers.
 */
namespace Brimeto.Sdk.UI
{
    public class ShowCursorArgs
    {
        private bool _Handled = false;
        public bool Handled
        {
            get { return _Handled; }
            set { _Handled = value; }
        }
    }
}
