// Stand-in for Brimeto.Vce.ViewModel.IProvideCommandSettings of the host application's SDK: a view model that keeps its [RememberThisSetting] properties in the command settings.
using Brimeto.Vce.Interfaces;

namespace Brimeto.Vce.ViewModel
{
    public interface IProvideCommandSettings
    {
        ICommandSettings CommandSettings { get; }
    }
}
