/*
 * Three model choices: NOMODEL at 0, OLDMODEL at 1 and NEWMODEL at 2.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum WeatherType : int
    {
        NOMODEL = 0,
        OLDMODEL = 1,
        NEWMODEL = 2
    }
}
