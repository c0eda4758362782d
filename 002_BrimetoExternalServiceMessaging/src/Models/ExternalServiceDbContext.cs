/*
 * Defines the EF Core model for executions and the events extracted from them, and exposes both as
 * queryable sets.
 */
using Microsoft.EntityFrameworkCore;


namespace Brimeto.ExternalService.Messaging.Models
{
    public class ExternalServiceDbContext : DbContext
    {
        public ExternalServiceDbContext(DbContextOptions<ExternalServiceDbContext> options)
            : base(options) { }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfiguration(new ExecutionEntityTypeConfiguration());

            // These indexes are non-unique, since many executions can share a post or an activity,
            // and many events can share an execution or a type.
            modelBuilder.Entity<Execution>().HasIndex(p => p.PostId);
            modelBuilder.Entity<Execution>().HasIndex(p => p.ActivityId);
            
            modelBuilder.Entity<Event>().HasIndex(p => p.ExecutionId);
            modelBuilder.Entity<Event>().HasIndex(p => p.EventType);

            modelBuilder.ApplyConfiguration(new EventEntityTypeConfiguration());

            base.OnModelCreating(modelBuilder);
        }

        /// <summary>
        /// Each access calls Set&lt;T&gt;(), which returns the context's set for that entity.
        /// </summary>
        public DbSet<Execution> Executions => Set<Execution>();
        public DbSet<Event> Events => Set<Event>();
    }
}
