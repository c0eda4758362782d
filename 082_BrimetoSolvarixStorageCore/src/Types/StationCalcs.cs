/*
 * Station calculation methods: undefined is -1, 0 to 10 run contiguously, and traverseadjusted
 * stands apart at 99.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum StationCalcs
    {
        undefined = -1,
        fixedfixed = 0,
        fixedfree = 1,
        helmertfixed = 2,
        helmertfree = 3,
        helmertwtscale = 4,
        helmertwtfixed = 5,
        helmertwtfree = 6,
        leastsquaresfixed = 7,
        leastsquaresfree = 8,
        singlemagnetic = 9,
        tienstra = 10,          // tienstra is weighted
        traverseadjusted = 99,
    }
}
