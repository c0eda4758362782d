// Stand-in for Brimeto.Vce.Services.Auth.IAuthenticator of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brimeto.Vce.Services.Auth
{
    /// <summary>The user's sign-in to the connected services.</summary>
    public interface IAuthenticator
    {
        /// <summary>Whether the user is signed in.</summary>
        bool Connected();
        /// <summary>Signs the user in.</summary>
        Task LoginAsync();
        /// <summary>The bearer token for calls to the connected services.</summary>
        string GetToken();
        /// <summary>The signed-in user's access token for the monitoring web pages.</summary>
        Task<string> GetUserAccessTokenAsync();
    }
}
