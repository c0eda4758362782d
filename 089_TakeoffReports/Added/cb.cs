// 089's own missing type (its obfuscated name kept): which topsoil volume an Excel report cell shows.
namespace Takeoff.Reports
{
    internal enum cb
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
