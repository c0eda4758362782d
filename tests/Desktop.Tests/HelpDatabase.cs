using System;
using System.IO;
using HelpUI.Data;
using HelpUI.Model;
using Microsoft.EntityFrameworkCore;

namespace Desktop.Tests
{
    /// <summary>
    /// The help database on a file of the test's own: AppDbContext's model and sets, with the file
    /// given here instead of App.DatabasePath (which only the WPF start sets).
    /// </summary>
    public class HelpDatabase : AppDbContext
    {
        private readonly string _path;

        public HelpDatabase(string path)
        {
            _path = path;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder options)
        {
            options.UseSqlite($"Data Source={_path}");
        }

        /// <summary>
        /// A database with a wrapper root, two categories and two articles:
        /// Root(db) → Commands (SortId 2) → Line (blocks), Circle; Root(db) → Variables (SortId 1).
        /// </summary>
        public static string CreateSample()
        {
            var path = Path.Combine(Path.GetTempPath(), "helpui-" + Guid.NewGuid().ToString("N") + ".sqlite");
            using (var db = new HelpDatabase(path))
            {
                db.Database.EnsureCreated();
                db.HelpItems.AddRange(
                    new HelpItem { Id = 1, NotionId = "db", Title = "Root", Category = HelpItem.ArticleCategory.Root },
                    new HelpItem { Id = 2, NotionId = "cmd", ParentNotionId = "db", Title = "Commands", SortId = 2 },
                    new HelpItem { Id = 3, NotionId = "var", ParentNotionId = "db", Title = "Variables", SortId = 1 },
                    new HelpItem
                    {
                        Id = 4, NotionId = "line", ParentNotionId = "cmd", Title = "LINE command", SortId = 1,
                        Content = "Draws a straight line segment.",
                        Blocks =
                        {
                            new HelpBlock { Id = "b1", Type = "heading_2", Content = "Usage", Order = 1 },
                            new HelpBlock { Id = "b2", Type = "paragraph", Content = "Pick the **start** point, then the end point of the line.", Order = 2 }
                        }
                    },
                    new HelpItem { Id = 5, NotionId = "circle", ParentNotionId = "cmd", Title = "CIRCLE command", SortId = 2, Content = "Draws a circle." });
                db.SaveChanges();
            }

            return path;
        }
    }
}
