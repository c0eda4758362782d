// Stand-in for Brimeto.Vce.UI.Interfaces.IViewActivationManager of the host application: tells when another view becomes the active one.
using System;

namespace Brimeto.Vce.UI.Interfaces
{
    public interface IViewActivationManager
    {
        event EventHandler ViewActivated;
    }
}
