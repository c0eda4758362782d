/*
 * Static entry points that turn client, product and device details into analytics events and hand
 * them to one shared data source, which posts to the GA4 Measurement Protocol. Each convenience
 * method fills a string dictionary with the common keys language, client_version and client_name,
 * plus keys of its own. It then calls the dictionary overload of SendEvent, which builds the event
 * and forwards it with the optional client id. The two builder-based SendEvent overloads swallow
 * any exception, so a failed build never reaches the caller, while the overload taking a ready
 * Event has no catch.
 */
using System;
using ZensaRix.src;
using ZensaRix.src.datasource;
using ZensaRix.src.model;
using System.Collections.Generic;

namespace ZensaRix
{
    public class SYSARENAnalytics
    {
        /// <summary>
        /// One instance is created with the class and serves every call for the life of the
        /// process.
        /// </summary>
        static readonly IAnalyticsDataSource dataSource = new GoogleAnalyticsV4DataSource();

        public static void SendInitEvent(string name, string clientName, string clientVersion, string productName = null, string clientId = null)
        {
            var parameters = new Dictionary<string, string>
            {
                {"language", "net-sdk" },
                {"client_version", clientVersion},
                {"client_name", clientName},
                {"product_name", productName},
            };

            SendEvent(EventType.INIT, name, parameters, clientId);
        }

        public static void SendMobileInitEvent(string name, string clientName, string clientVersion, MobileParameters mobileParameters, string clientId = null)
        {
            var parameters = new Dictionary<string, string>
            {
                {"language", "net-sdk" },
                {"client_version", clientVersion},
                {"client_name", clientName},
                {"app_name", mobileParameters.AppName},
                {"device_model", mobileParameters.DeviceModel},
                {"os_version", mobileParameters.OsVersion},
                {"device_platform", mobileParameters.DevicePlatform}
            };

            SendEvent(EventType.INIT, name, parameters, clientId);
        }

        public static void SendDiagnosticEvent(string name, string clientName, string clientVersion, string applicationId, Dictionary<string, string> parameters, string clientId = null)
        {
            // These Add calls sit outside any try, so a caller dictionary that already holds one
            // of these keys makes this method throw to the caller. On success the caller's
            // dictionary keeps the added entries.
            parameters.Add("language", "net-sdk");
            parameters.Add("client_version", clientVersion);
            parameters.Add("client_name", clientName);
            parameters.Add("application_id", applicationId);

            SendEvent(EventType.DIAGNOSTIC, name, parameters, clientId);
        }

        public static void SendMethodEvent(string name, string clientName, string clientVersion, string clientId = null)
        {
            var parameters = new Dictionary<string, string>
            {
                {"language", "net-sdk" },
                {"client_version", clientVersion},
                {"client_name", clientName},
            };

            SendEvent(EventType.METHOD_USAGE, name, parameters, clientId);
        }

        public static void SendExceptionEvent(string name, string clientName, string clientVersion, string applicationId, string exceptionMessage, string clientId = null)
        {
            var parameters = new Dictionary<string, string>
            {
                {"language", "net-sdk" },
                {"client_version", clientVersion},
                {"client_name", clientName},
                {"application_id", applicationId},
                {"exception_message", exceptionMessage}
            };

            SendEvent(EventType.METHOD_USAGE, name, parameters, clientId);
        }

        public static void SendEvent(EventType type, string name, Dictionary<string, string> parameters, string clientId = null)
        {
            try
            {
                var builder = new EventBuilder(name);
                builder.SetEventParameters(parameters);
                builder.SetEventType(type);

                // Build adds the event_type key, so the parameters must not already contain it;
                // the exception Add would raise is swallowed by the catch below.
                SendEvent(builder.Build(), clientId);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a GA3Event from category, action and label, with no name and no parameters, and
        /// passes it to the same shared data source.
        /// </summary>
        public static void SendEvent(EventType category, string action, string label, string clientId = null)
        {
            try
            {
                var builder = new EventBuilder();
                builder.SetEventType(category);
                builder.SetEventAction(action);
                builder.SetEventLabel(label);

                SendEvent(builder.BuildGA3(), clientId);
            }
            catch (Exception)
            {
            }
        }

        public static void SendEvent(Event sysarenEvent, string clientId = null)
        {
            // Returns as soon as the data source has started its background post; it does not wait
            // for the request to finish.
            dataSource.SendEvent(sysarenEvent, clientId);
        }
    }
}
