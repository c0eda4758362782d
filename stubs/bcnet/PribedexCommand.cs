// Stands in for the B-rite runtime command library (bcnet), the sign-in service of the runtime. Plain stand-in:
// nobody is signed in here, so no access token and no user are given. PingServer really asks the server.
using System;
using System.Net;

namespace bcnet
{
    public static class PribedexCommand
    {
        /// <summary>
        /// Sends a GET to the server URL; a 2xx answer is Success, anything else (no answer, an error status) Failed.
        /// </summary>
        public static CommandStatus PingServer(string serverUrl)
        {
            if (string.IsNullOrEmpty(serverUrl))
            {
                return CommandStatus.Failed;
            }

            try
            {
                var req = (HttpWebRequest)WebRequest.Create(serverUrl);
                req.Method = "GET";
                req.Timeout = 5000;
                using (var res = (HttpWebResponse)req.GetResponse())
                {
                    return (int)res.StatusCode >= 200 && (int)res.StatusCode < 300 ? CommandStatus.Success : CommandStatus.Failed;
                }
            }
            catch (Exception)
            {
                return CommandStatus.Failed;
            }
        }

        /// <summary>
        /// No one is signed in to the runtime, so there is no token.
        /// </summary>
        public static string GetApiAccessToken(string serverUrl)
        {
            return string.Empty;
        }

        /// <summary>
        /// No one is signed in to the runtime.
        /// </summary>
        public static User GetAuthenticatedUser(string serverUrl)
        {
            return null;
        }
    }
}
