/*
 * Builds a SQLite-backed context for EF Core design-time tools such as migrations, and ignores the
 * arguments it is given.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Brimeto.ExternalService.Messaging.Models
{
    public class ExternalServiceDbContextFactory : IDesignTimeDbContextFactory<ExternalServiceDbContext>
    {
        public ExternalServiceDbContext CreateDbContext(string[] args)
        {
            var builder = new DbContextOptionsBuilder<ExternalServiceDbContext>();
            // The path is relative, so the database file is resolved against the current working
            // directory.
            builder.UseSqlite("Data Source=ExternalService.db");
            return new ExternalServiceDbContext(builder.Options);
        }
    }
}
