// Stand-in for Brimeto.Vce.ViewModel.Interfaces.IRuleSetModel of the host application's view models: the view model of
// one extraction rule set in the line extraction panel.
namespace Brimeto.Vce.ViewModel.Interfaces
{
    public interface IRuleSetModel
    {
        /// <summary>The rule set's name, as the panel lists it.</summary>
        string Name { get; }

        /// <summary>Called when the user leaves the rule set (its temporary graphics go).</summary>
        void Deactivate();
    }
}
