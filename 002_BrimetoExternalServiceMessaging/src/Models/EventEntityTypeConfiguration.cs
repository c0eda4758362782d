/*
 * Maps Event.Content between a JObject and a compact JSON string column, and parses it back into a
 * JObject on read.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Brimeto.ExternalService.Messaging.Models
{
    public class EventEntityTypeConfiguration : IEntityTypeConfiguration<Event>
    {
        /// <summary>
        /// JObject.Parse throws when the stored text is not a JSON object, so every stored row must
        /// hold object JSON.
        /// </summary>
        public void Configure(EntityTypeBuilder<Event> builder)
        {
            // Setup JObject value converter
            builder.Property(e => e.Content).HasConversion
            (
                v => v.ToString(Formatting.None),
                v => JObject.Parse(v)
            );
        }
    }
}
