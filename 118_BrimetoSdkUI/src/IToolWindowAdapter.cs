/*
 * The tool window handle that IUiCommandHost.CreateToolWindow returns; callers show and hide it.
 */
namespace Brimeto.Sdk.UI
{
    public interface IToolWindowAdapter
    {
        void Show();
        void Hide();
    }
}
