/*
 * Asks the monitoring cloud client whether the running product version is supported and turns the
 * answer into a yes/no result plus optional message boxes. An incompatible version returns false,
 * with an error shown only when requested; every other status returns true. For a deprecated
 * version the warning is throttled through a timestamp kept in stored options, so it appears at
 * most once per 24 hours.
 */
using Brimeto.DiskIO;
using Brimeto.MonSol.ClientLib.Constants;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Vce.Services.Monitoring
{
    /// <inheritdoc />
    public class MonitoringVersionCompatibilityValidator : IMonitoringVersionCompatibilityValidator
    {
        private readonly IMonitoringCloudClient _monitoringCloudClient;
        private readonly IClientSupport _clientSupport;
        private readonly IProductInfoModel _productInfo;

        //Added constant here instead of keys as this key is only specific to monitoring services
        private const string MonCloudCompatibilityLastDisplayedSecKey = "MonitoringApi_VersionCompatibilityCheck_Timestamp";

        /// <summary>
        /// Constructor.
        /// </summary>
        public MonitoringVersionCompatibilityValidator(IMonitoringCloudClient monitoringCloudClient, IClientSupport clientSupport, IProductInfoModel productInfo)
        {
            _monitoringCloudClient = monitoringCloudClient;
            _clientSupport = clientSupport;
            _productInfo = productInfo;
        }

        /// <inheritdoc />
        public async Task<bool> ValidateCyrarexVersionCompatibility(bool showErrorMessage, CancellationToken cancellationToken = default)
        {
            // Used only as the first placeholder of the messages, formatted with the "F3" format
            // string.
            string cyrarexVersion = _productInfo.ProductVersion.ToString("F3");

            //Validate Cyrarex Version for compatibility.
            var cyrarexVersionResult = await _monitoringCloudClient.ValidateCyrarexVersionCompatibility(cancellationToken);


            // A Default status skips all checks and counts as compatible.
            if (cyrarexVersionResult.Status != VersionValidationStatus.Default)
            {
                if (cyrarexVersionResult.Status == VersionValidationStatus.Incompatible)
                {
                    if (showErrorMessage)
                        _clientSupport.MessageBoxService.ShowError(string.Format(StronglyTypedStringTable.Monitoring_CYRAREX_Decomissioned_Version, cyrarexVersion),
                            StronglyTypedStringTable.Monitoring_CYRAREX_Decomissioned_Version_Title);
                    // Returns false even when showErrorMessage is false, so callers can get the
                    // result without any dialog.
                    return false;
                }

                // Without showErrorMessage a deprecated version returns true silently and leaves
                // the stored timestamp untouched.
                if (cyrarexVersionResult.Status == VersionValidationStatus.Deprecated && showErrorMessage)
                {
                    //Check Last Displayed value from options.
                    string valueInSeconds = OptionsManager.GetString(MonCloudCompatibilityLastDisplayedSecKey);

                    // No stored value means the warning has not been recorded as shown, so it
                    // appears at once.
                    if (valueInSeconds == null)
                    {
                        // A null ExpiryDateUtc passes null as the second placeholder, which
                        // string.Format writes as empty text.
                        _clientSupport.MessageBoxService.ShowWarning(string.Format(StronglyTypedStringTable.Monitoring_CYRAREX_Deprecated_Version, cyrarexVersion, cyrarexVersionResult.ExpiryDateUtc?.ToLocalTime().ToShortDateString()),
                            StronglyTypedStringTable.Monitoring_CYRAREX_Deprecated_Version_Title);
                        // Stores DateTime.UtcNow.Ticks as text; the branch below reads it back as
                        // ticks through the DateTime constructor.
                        OptionsManager.SetValue(MonCloudCompatibilityLastDisplayedSecKey, DateTime.UtcNow.Ticks.ToString());
                    }
                    else
                    {
                        // long.Parse throws FormatException when the stored text isn't an integer,
                        // and that exception leaves this method.
                        long lastDisplayedSeconds = long.Parse(valueInSeconds);

                        DateTime lastDisplayed = new DateTime(lastDisplayedSeconds);

                        TimeSpan timeSpan = DateTime.UtcNow - lastDisplayed;

                        // Example: with the warning last shown at 08:00 UTC on one day, a call at
                        // 07:59 the next day stays silent, while one at 08:00 shows it again and
                        // resets the timestamp.
                        if (timeSpan.TotalHours >= 24)
                        {
                            _clientSupport.MessageBoxService.ShowWarning(string.Format(StronglyTypedStringTable.Monitoring_CYRAREX_Deprecated_Version, cyrarexVersion, cyrarexVersionResult.ExpiryDateUtc?.ToLocalTime().ToShortDateString()),
                                StronglyTypedStringTable.Monitoring_CYRAREX_Deprecated_Version_Title);
                            OptionsManager.SetValue(MonCloudCompatibilityLastDisplayedSecKey, DateTime.UtcNow.Ticks.ToString());
                        }
                    }
                }
            }

            return true;
        }
    }
}
