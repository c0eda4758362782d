// Stand-in for Brimeto.Vce.UI.ViewSettingsAttribute of the host application's SDK: names the project settings page of a view window.
using System;

namespace Brimeto.Vce.UI
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ViewSettingsAttribute : Attribute
    {
        public ViewSettingsAttribute(Type settingsType)
        {
            SettingsType = settingsType;
        }

        public Type SettingsType { get; }
    }
}
