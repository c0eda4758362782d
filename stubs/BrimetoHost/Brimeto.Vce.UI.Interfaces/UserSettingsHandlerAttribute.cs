// Stand-in for Brimeto.Vce.UI.Interfaces.UserSettingsHandlerAttribute of the host application's SDK: marks a class the host
// asks for the settings files it carries over from an earlier version.
using System;

namespace Brimeto.Vce.UI.Interfaces
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class UserSettingsHandlerAttribute : Attribute
    {
    }
}
