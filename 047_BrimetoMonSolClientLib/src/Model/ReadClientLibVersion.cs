/*
 * Describes a client library version with its status string and an optional UTC expiry date.
 */
using System;

namespace Brimeto.MonSol.ClientLib.Model
{
    class ReadClientLibVersion
    {
        public string Version { get; set; }
        public DateTime? ExpiryDateUtc  { get;set;}
        public string Status { get; set; }
    }
}
