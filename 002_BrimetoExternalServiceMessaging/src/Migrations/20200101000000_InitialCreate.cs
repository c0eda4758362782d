using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Brimeto.ExternalService.Messaging.Models;

namespace Brimeto.ExternalService.Messaging.Migrations
{
    /// <summary>
    /// Creates the Executions and Events tables of <see cref="ExternalServiceDbContext"/>.
    /// </summary>
    [DbContext(typeof(ExternalServiceDbContext))]
    [Migration("20200101000000_InitialCreate")]
    public class InitialCreate : Migration
    {
        /// <summary>
        /// Creates both tables and their four indexes. EF Core applies migrations in the order of
        /// the id in the Migration attribute, so this one runs before any migration with a later
        /// stamp.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Input is required, while Output, InstanceState and the progress and reason texts may
            // be null. The model stores the dictionaries as JSON text in these columns. The
            // rowVersion flag marks Timestamp as the row's concurrency token.
            migrationBuilder.CreateTable(
                name: "Executions",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PostId = table.Column<Guid>(nullable: false),
                    ActivityId = table.Column<Guid>(nullable: false),
                    ActivityVersion = table.Column<int>(nullable: false),
                    Input = table.Column<string>(nullable: false),
                    Status = table.Column<int>(nullable: false),
                    Progress = table.Column<int>(nullable: false),
                    ProgressMessage = table.Column<string>(nullable: true),
                    DateCreatedUtc = table.Column<DateTime>(nullable: false),
                    DateStatusUpdatedUtc = table.Column<DateTime>(nullable: false),
                    StatusUpdateReason = table.Column<string>(nullable: true),
                    Output = table.Column<string>(nullable: true),
                    InstanceState = table.Column<string>(nullable: true),
                    Timestamp = table.Column<byte[]>(rowVersion: true, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Executions", x => x.Id);
                });

            // ExecutionId is only indexed and has no foreign key to Executions. The database
            // therefore accepts events whose execution does not exist, and it keeps events when
            // their execution is deleted.
            migrationBuilder.CreateTable(
                name: "Events",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ExecutionId = table.Column<int>(nullable: false),
                    EventType = table.Column<byte>(nullable: false),
                    Content = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Events", x => x.Id);
                });

            // These indexes cover the lookup columns: executions by activity or by post, events by
            // type or by owning execution.
            migrationBuilder.CreateIndex(
                name: "IX_Executions_ActivityId",
                table: "Executions",
                column: "ActivityId");

            migrationBuilder.CreateIndex(
                name: "IX_Executions_PostId",
                table: "Executions",
                column: "PostId");

            migrationBuilder.CreateIndex(
                name: "IX_Events_EventType",
                table: "Events",
                column: "EventType");

            migrationBuilder.CreateIndex(
                name: "IX_Events_ExecutionId",
                table: "Events",
                column: "ExecutionId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped in the reverse of the order Up creates them.
            migrationBuilder.DropTable(name: "Events");

            migrationBuilder.DropTable(name: "Executions");
        }
    }
}
