// Stand-in for Brimeto.Vce.UI.BaseCommands.AutoBinder.IAutoBind<T> of the host application's SDK: a command panel bound to a view
// model by the host's auto binder.
namespace Brimeto.Vce.UI.BaseCommands.AutoBinder
{
    public interface IAutoBind<TViewModel>
    {
        /// <summary>The view model the panel is bound to.</summary>
        TViewModel ViewModel { get; set; }
    }
}
