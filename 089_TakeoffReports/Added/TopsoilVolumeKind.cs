// Which topsoil volume an Excel report cell shows.
namespace Takeoff.Reports
{
    internal enum TopsoilVolumeKind
    {
        BankCut,
        LooseHaulage,
        BankExcess,
        BankExcessDeficit,
        LooseWaste,
        Stripped,
        Borrowed,
        Wasted,
    }
}
