// Stand-in for Brimeto.Vce.Services.Auth.IAuthenticator of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brimeto.Vce.Services.Auth
{
    public interface IAuthenticator
    {
        /// <summary>The signed-in user's access token for the monitoring web pages.</summary>
        Task<string> GetUserAccessTokenAsync();
    }
}
