// Stand-in for Infragistics.Win.AppStyling.Runtime.AppStylistRuntime of the Infragistics WinForms controls: applies an application style library to a form's controls; the stand-in has no style library to apply.
using System.ComponentModel;

namespace Infragistics.Win.AppStyling.Runtime
{
    public class AppStylistRuntime : Component
    {
        public AppStylistRuntime()
        {
        }

        public AppStylistRuntime(IContainer container)
        {
            container?.Add(this);
        }
    }
}
