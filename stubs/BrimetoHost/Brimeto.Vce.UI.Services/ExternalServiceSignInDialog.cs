// Stand-in for the host application's sign-in dialog of a connected service: the service's settings panel (the loaded
// class marked [ExternalServiceSettingsPanel] with the service's id) above OK and Cancel; OK closes it where the panel's
// settings are valid.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Services
{
    public class ExternalServiceSignInDialog : Form
    {
        public ExternalServiceSignInDialog(IExternalServiceSettingsPanel panel)
        {
            Panel = panel;
            Text = "Sign in";
            var control = (Control)panel;
            control.Dock = DockStyle.Fill;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Name = "Cancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Name = "Ok", Text = "OK" };
            ok.Click += (s, e) =>
            {
                if (Panel.ValidateSettings())
                    DialogResult = DialogResult.OK;
            };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(control);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            Shown += (s, e) => Panel.FocusOnFirstEmptyField();
        }

        /// <summary>The service's settings panel the dialog shows.</summary>
        public IExternalServiceSettingsPanel Panel { get; }

        /// <summary>A new settings panel of the service (null when no loaded assembly holds one).</summary>
        public static IExternalServiceSettingsPanel CreatePanel(Type serviceType)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                var panelType = types.FirstOrDefault(t => IsPanelOf(t, serviceType));
                if (panelType != null)
                    return (IExternalServiceSettingsPanel)Activator.CreateInstance(panelType);
            }
            return null;
        }

        /// <summary>True for the service's settings panel; a type whose fields need assemblies that can't be loaded is none.</summary>
        private static bool IsPanelOf(Type type, Type serviceType)
        {
            try
            {
                return type.GetCustomAttributes(typeof(ExternalServiceSettingsPanelAttribute), false).Cast<ExternalServiceSettingsPanelAttribute>().Any(a => a.ServiceId == serviceType.GUID)
                    && typeof(IExternalServiceSettingsPanel).IsAssignableFrom(type) && typeof(Control).IsAssignableFrom(type);
            }
            catch (TypeLoadException) { return false; }
            catch (System.IO.FileNotFoundException) { return false; }
        }
    }
}
