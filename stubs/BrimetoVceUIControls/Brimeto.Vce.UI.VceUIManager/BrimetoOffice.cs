// Stand-in for the running host as another host version names it (Brimeto.Vce.UI.VceUIManager.BrimetoOffice): the same
// office as Brimeto.Vce.UI.UIManager.BrimetoOffice, whose TheOffice it gives.
namespace Brimeto.Vce.UI.VceUIManager
{
    public class BrimetoOffice : Brimeto.Vce.UI.UIManager.BrimetoOffice
    {
    }
}
