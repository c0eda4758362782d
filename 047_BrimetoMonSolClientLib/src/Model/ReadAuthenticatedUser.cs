/*
 * Holds the bearer, access and refresh tokens for a user along with their UTC expiry time.
 */
using System;

namespace Brimeto.MonSol.ClientLib.Model
{
     class ReadAuthenticatedUser {
        public string BearerToken { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime ExpiresAtDateUTC { get; set; }
    }
}
