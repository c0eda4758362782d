// Stand-in for the host's sign-in service behind Brimeto.Vce.Services.Auth.IAuthenticator: a plain version that
// is signed in with the token it is given (a local monitoring service accepts any token).
using System;
using System.Threading.Tasks;

namespace Brimeto.Vce.Services.Auth
{
    /// <summary>A sign-in that holds one token.</summary>
    public class Authenticator : IAuthenticator
    {
        private bool connected = true;

        public Authenticator(string token = "local")
        {
            Token = token;
        }

        public string Token { get; }

        public bool Connected() => connected;

        public Task LoginAsync()
        {
            connected = true;
            return Task.CompletedTask;
        }

        public string GetToken() => connected ? Token : null;

        public Task<string> GetUserAccessTokenAsync() => Task.FromResult(GetToken());
    }
}
