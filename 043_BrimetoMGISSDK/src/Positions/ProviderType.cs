/*
 * Position provider kinds; GNSS is zero, so default(ProviderType) is GNSS.
 */
namespace Brimeto.MGISSDK.Positions
{
    public enum ProviderType
    {
        GNSS = 0,

        Network = 1
    }

}
