using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Newtonsoft.Json;

namespace Brimeto.ExternalService.Messaging.Models
{
    public partial class ExecutionEntityTypeConfiguration
    {
        /// <summary>
        /// Each conversion writes JSON on save and parses it on load. After a round trip, nested
        /// values in the object dictionaries come back as Newtonsoft JSON types, and whole numbers
        /// come back as long rather than int.
        /// </summary>
        public void Configure(EntityTypeBuilder<Execution> builder)
        {
            // Input, output and instance state are stored as JSON text
            builder.Property(e => e.Input).HasConversion
            (
                v => JsonConvert.SerializeObject(v),
                v => JsonConvert.DeserializeObject<Dictionary<string, object>>(v)
            );

            builder.Property(e => e.Output).HasConversion
            (
                v => JsonConvert.SerializeObject(v),
                v => JsonConvert.DeserializeObject<Dictionary<string, object>>(v)
            );

            // Instance state holds only string values, so it is read back as a string-to-string
            // dictionary.
            builder.Property(e => e.InstanceState).HasConversion
            (
                v => JsonConvert.SerializeObject(v),
                v => JsonConvert.DeserializeObject<Dictionary<string, string>>(v)
            );
        }
    }
}
