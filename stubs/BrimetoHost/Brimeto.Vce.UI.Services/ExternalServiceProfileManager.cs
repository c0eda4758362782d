// Stand-in for the host application's sign-in to connected services: a plain profile list held in memory. The host's
// profile editor adds profiles (AddProfile); signing in picks the suggested or the most recent profile of the service.
// Where the service has none, a sign-in that allows a new profile shows the sign-in dialog with the service's settings
// panel, and its OK adds the profile; otherwise, or cancelled, it gives Guid.Empty.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Interfaces.Services;
using Brimeto.Vce.Services.Tcc;

namespace Brimeto.Vce.UI.Services
{
    public static class ExternalServiceProfileManager
    {
        private static readonly List<ExternalServiceProfile> profiles = new List<ExternalServiceProfile>();

        public static Guid AddProfile(Type serviceType, string name, IExternalServiceSettings settings)
        {
            var profile = new ExternalServiceProfile(serviceType, name, settings);
            lock (profiles)
                profiles.Add(profile);
            return profile.Id;
        }

        public static void RemoveProfile(Guid id)
        {
            lock (profiles)
                profiles.RemoveAll(p => p.Id == id);
        }

        public static ExternalServiceProfile GetProfile(Guid id)
        {
            lock (profiles)
                return profiles.FirstOrDefault(p => p.Id == id);
        }

        /// <summary>The most recent profile of a service, or null.</summary>
        public static ExternalServiceProfile LatestProfile(Type serviceType)
        {
            lock (profiles)
                return profiles.LastOrDefault(p => p.ServiceType == serviceType);
        }

        public static Guid SignIn(IWin32Window owner, TccService service, bool useLatest, bool allowNew, bool allowEdit, bool remember)
        {
            var profile = LatestProfile(typeof(TccService));
            if (profile == null && allowNew)
                profile = NewProfile(owner, typeof(TccService));
            return SignIn(service, profile);
        }

        /// <summary>The profile the user enters in the sign-in dialog (null when cancelled or the service has no settings panel).</summary>
        private static ExternalServiceProfile NewProfile(IWin32Window owner, Type serviceType)
        {
            var panel = ExternalServiceSignInDialog.CreatePanel(serviceType);
            if (panel == null)
                return null;
            using (var dialog = new ExternalServiceSignInDialog(panel))
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                    return null;
                return GetProfile(AddProfile(serviceType, serviceType.Name, panel.Settings));
            }
        }

        public static Guid SignIn(IWin32Window owner, TccService service, Guid suggested)
        {
            return SignIn(service, GetProfile(suggested) ?? LatestProfile(typeof(TccService)));
        }

        private static Guid SignIn(TccService service, ExternalServiceProfile profile)
        {
            if (profile == null)
                return Guid.Empty;
            service.Settings = (IExternalServiceSettings)profile.Settings.Clone();
            return profile.Id;
        }

        /// <summary>Signs in to the connected-projects service: the suggested or most recent profile of the service's type,
        /// Guid.Empty where the service has none.</summary>
        public static Guid SignIn(IWin32Window owner, Brimeto.Vce.Services.BrimetoConnect.IBrimetoConnectService service,
            bool allowUserToSwitchActiveProfile, bool allowNullProfile, bool allowUserToCreateNewProfile,
            bool showIndependentLogInDialogOnNullProfile, Guid? suggested = null)
        {
            var profile = (suggested.HasValue ? GetProfile(suggested.Value) : null) ?? LatestProfile(service.GetType());
            return profile?.Id ?? Guid.Empty;
        }
    }
}
