// Stand-in for Bentley.ECSystem.Repository.LocationNotFoundException of the EC system framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECSystem.Repository
{
    public class LocationNotFoundException : Exception
    {
        public LocationNotFoundException() : base("The repository location was not found.") { }
    }
}
