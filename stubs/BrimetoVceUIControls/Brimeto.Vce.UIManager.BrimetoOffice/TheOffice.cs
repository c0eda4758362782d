// Stand-in for Brimeto.Vce.UIManager.BrimetoOffice.TheOffice of the host application (the office as another host version names it): the one office's command processor.
namespace Brimeto.Vce.UIManager.BrimetoOffice
{
    public static class TheOffice
    {
        public static Brimeto.Vce.UI.UIManager.CommandProcessor CommandProcessor => Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor;
    }
}
