/*
 * Both methods fetch the client support service from the server's service provider and load the
 * finished-surface report settings from its command settings. The tolerance method shows a modal
 * form over those settings and earthwork items, and returns the picked item's name when the user
 * confirms with OK. The earthwork method runs the tolerance dialog first. It then reloads the
 * settings and turns the picked tolerance setting name into the name of that setting's linked
 * earthwork item.
 */
using System.Linq;

using GARTEBEX.UI.Commands.SubDialogs;
using GARTEBEX.ViewModel.Interfaces;

using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces;

namespace GARTEBEX.UI.Commands.ClientSupport
{
    public class DialogSupport : GARTEBEX.ViewModel.Interfaces.IDialogSupport
    {
        public bool ShowEarthworkSettiingsDialog(out string selectedName)
        {
            // selectedName stays empty whenever the method returns false.
            selectedName = string.Empty;

            if (!ShowToleranceSettiingsDialog(out string selectedToleranceSettingName))
            {
                return false;
            }

            var clientSupport = ((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport;
            FinishedSurfaceReportSettings settings = FinishedSurfaceReportSettings.LoadSettings(clientSupport?.CommandSettings);

            // string.Equals here is an ordinal, case-sensitive match, and FirstOrDefault takes the
            // first of any settings that share a name.
            var standardSetting = settings?.Settings?.FirstOrDefault(s => string.Equals(s.Name, selectedToleranceSettingName));
            // False covers three cases: the settings did not load, no setting has the picked name,
            // or the matching setting has no earthwork item.
            if (standardSetting?.EarthworkItem is null)
            {
                return false;
            }

            selectedName = standardSetting.EarthworkItem.Name;

            return true;
        }

        public bool ShowToleranceSettiingsDialog(out string selectedName)
        {
            var result = false;
            selectedName = string.Empty;

            var clientSupport = ((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport;
            FinishedSurfaceReportSettings settings = FinishedSurfaceReportSettings.LoadSettings(clientSupport?.CommandSettings);

            using (var frm = new ManageFinishedSurfaceStandardSettings(settings.Settings, settings.EarthworkItems))
            {
                // Cancel or closing the form leaves result false and selectedName empty; the name
                // is read before the using block disposes the form.
                if(frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    result = true;
                    selectedName = frm.SelectedItem.Name;
                }
            }

            return result;
        }
    }
}
