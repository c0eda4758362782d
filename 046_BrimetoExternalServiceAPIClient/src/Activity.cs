using System;

namespace Brimeto.ExternalService.API.Client
{
    /// <summary>
    /// An activity the service offers.
    /// </summary>
    public class Activity
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public int Version { get; set; }
    }
}
