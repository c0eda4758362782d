// Stand-in for the host application's SDK: the panel a connected service shows in the profile editor.
using Brimeto.Vce.Interfaces.Services;

namespace Brimeto.Vce.UI.Services
{
    public interface IExternalServiceSettingsPanel
    {
        IExternalServiceSettings Settings { get; set; }
        void FocusOnFirstEmptyField();
        bool ValidateSettings();
    }
}
