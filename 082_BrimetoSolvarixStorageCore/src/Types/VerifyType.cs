/*
 * Verification kinds 0 to 4, where each frozen member equals its plain counterpart plus 128; for
 * example, VERIFYTYPE_SETOUT at 3 becomes VERIFYFROZENSETOUT at 131.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum VerifyType
    {
        VERIFYTYPE_NORMAL = 0,
        VERIFYTYPE_A = 1,
        VERIFYTYPE_B = 2,
        VERIFYTYPE_SETOUT = 3,
        VERIFYTYPE_SUPERPOLE = 4,

        VERIFYFROZENNORMAL = 128,
        VERIFYFROZENA = 129,
        VERIFYFROZENB = 130,
        VERIFYFROZENSETOUT = 131,
        VERIFYFROZENSUPERPOLE = 132
    }
}
