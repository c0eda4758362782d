/*
 * Finds the system proxy for a URL, probes the URL through it, and prompts for credentials when
 * the proxy answers 407. Entered credentials go either into a process-wide cache or into the
 * Windows Credential Manager. SetProxy drives the flow. GetProxy builds the proxy with any stored
 * credential from GetCredential, TrialConnect tests it, and SetCredential stores new credentials.
 * A second GetProxy then picks those credentials up for the default proxy. The static cache is
 * shared state, so unsaved credentials last only as long as the process.
 */
using System;
using System.Net;
using CredentialManagement;

namespace TaltaTia
{
    public static class DraleTra
    {
        /// <summary>
        /// Holds credentials entered with the save box unchecked, keyed by proxy URI and the
        /// "Basic" scheme; GetCredential reads it before the Credential Manager.
        /// </summary>
        private static CredentialCache _credentialCache = new CredentialCache();

        public static HttpStatusCode TrialConnect(string url)
        {
            // Stays 500 when the request fails without an HTTP reply, such as on a timeout or a
            // name lookup failure.
            var result = HttpStatusCode.InternalServerError;
            try
            {
                var request = (HttpWebRequest) WebRequest.Create(url);
                request.Timeout = 5000;
                request.Method = "GET";
                var proxy = GetProxy(url);
                request.Proxy = proxy;
                var response = (HttpWebResponse) request.GetResponse();
                result = response.StatusCode;
            }
            catch (WebException ex)
            {
                // ProtocolError means the server replied with an error status, so the response
                // carries the real code, such as 407 from the proxy.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    result = ((HttpWebResponse) ex.Response).StatusCode;
                }
            }
            catch
            {
                // ignored
            }
            return result;
        }

        public static WebProxy GetProxy(string url)
        {
            var uri = new Uri(url);
            var storedProxy = WebRequest.GetSystemWebProxy().GetProxy(uri);
            // The system proxy returns the target URI itself when that address bypasses the proxy,
            // so null here means connect directly.
            if (uri == storedProxy)
            {
                return null;
            }

            var proxy = new WebProxy(storedProxy);
            var credential = GetCredential(url);
            if (credential != null)
            {
                proxy.Credentials = credential;
            }
            return proxy;
        }

        public static NetworkCredential GetCredential(string url)
        {
            var uri = new Uri(url);
            var storedProxy = WebRequest.GetSystemWebProxy().GetProxy(uri);
            if (uri == storedProxy)
            {
                return null;
            }

            // A credential cached this session wins over one saved for the same proxy.
            var credential = _credentialCache.GetCredential(storedProxy, "Basic");
            if (credential != null)
            {
                return credential;
            }

            // Saved entries are looked up by proxy host alone, so every port on that host shares
            // one entry.
            var managerCred = new CredentialManagement.Credential {Target = storedProxy.Host};
            return managerCred.Load() ? new NetworkCredential(managerCred.Username, managerCred.SecurePassword) : null;
        }

        public static void SetCredential(string url)
        {
            var uri = new Uri(url);
            var storedProxy = WebRequest.GetSystemWebProxy().GetProxy(uri);
            if (uri == storedProxy)
            {
                return;
            }

            using (var newPass = new VistaPrompt())
            {
                newPass.Domain = storedProxy.Host;
                newPass.GenericCredentials = true;
                newPass.Title = "認証が必要です。";
                newPass.Message = $"インターネットにアクセスできるように、プロキシサーバーを認証する必要があります。\n\n {storedProxy.Host}:{storedProxy.Port}";
                newPass.ShowSaveCheckBox = true;
                // Cancelling the dialog stores nothing, so the next probe still gets 407.
                if (newPass.ShowDialog() == DialogResult.OK)
                {
                    if (newPass.SaveChecked)
                    {
                        var managerCred = new CredentialManagement.Credential
                        {
                            Target = storedProxy.Host,
                            Type = CredentialType.Generic,
                            PersistanceType = PersistanceType.LocalComputer,
                            Username = newPass.Username,
                            SecurePassword = newPass.SecurePassword
                        };
                        managerCred.Save();
                    }
                    else
                    {
                        var credential = new NetworkCredential(newPass.Username, newPass.SecurePassword);
                        // Removing first avoids the error the cache raises when the same URI and
                        // scheme are added twice.
                        _credentialCache.Remove(storedProxy, "Basic");
                        _credentialCache.Add(storedProxy, "Basic", credential);
                    }
                }
            }
        }

        public static void SetProxy(string url, bool isSetDefaultProxy = false)
        {
            if (GetProxy(url) == null)
            {
                return;
            }

            // Only a 407 triggers the prompt; any other status leaves stored credentials as they
            // are.
            if (TrialConnect(url) == HttpStatusCode.ProxyAuthenticationRequired)
            {
                SetCredential(url);
            }
            if (isSetDefaultProxy)
            {
                // GetProxy is called again so that a credential stored just above is attached.
                WebRequest.DefaultWebProxy = GetProxy(url);
            }
        }
    }
}
