/*
 * Load failure reasons: noError is 0, and the rest follow in declaration order from Unknown at 1
 * to PocketSurveyNotSupported at 13.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum LoadingError
    {
        noError = 0,
        Unknown,
        Template,
        pdnIsMissing,
        noFiles,
        presetIsMissing,
        userCRSMissing,
        UpgradeRequired,
        Cancelled,
        TglMissing,
        NewerFormat,
        OlderFormat,
        IsOldSolvarixCRS,
        PocketSurveyNotSupported,
    };
}
