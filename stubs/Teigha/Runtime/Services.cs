// Stand-in for the CAD library's Teigha.Runtime.Services: starts the library after it is activated.
// The stand-in holds no activation key, so no user info and signature activate it: Services refuses
// to start ("not licensed").
using System;

namespace Teigha.Runtime
{
    [System.Serializable]
    public class Services : IDisposable
    {
        private static bool _activated;

        public static void odActivate(string userInfo, string userSignature)
        {
            // No key is held here to check the pair against; activation always fails.
            _activated = false;
        }

        public Services()
        {
            if (!_activated)
                throw new Exception(ErrorStatus.NotLicensed, "the library is not activated");
        }

        public void Dispose() { }
    }
}
