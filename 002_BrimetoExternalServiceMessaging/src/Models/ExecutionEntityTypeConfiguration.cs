using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Brimeto.ExternalService.Messaging.Models
{
    public partial class ExecutionEntityTypeConfiguration : IEntityTypeConfiguration<Execution>
    {
        
    }
}
