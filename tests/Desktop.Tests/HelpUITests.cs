using System.Linq;
using HelpUI.Helper;
using HelpUI.Infra;
using HelpUI.Model;
using HelpUI.Services;
using Xunit;

namespace Desktop.Tests
{
    public class HelpUITests
    {
        [Fact]
        public void TreeFromDatabaseDropsWrapperRootAndSortsBySortId()
        {
            var path = HelpDatabase.CreateSample();
            using (var db = new HelpDatabase(path))
            {
                // Result blocks until the repository call finishes.
                var items = new HelpService(new SqliteHelpRepository(db)).GetAllHelpAsync().Result;

                // The wrapper root is dropped and its children become the top level, ordered by
                // SortId rather than by title, so "Variables" comes before "Commands".
                var tree = new TreeBuilder(items).Build();

                Assert.Equal(new[] { "Variables", "Commands" }, tree.Select(n => n.Title));
                var commands = tree[1];
                Assert.Equal(new[] { "LINE command", "CIRCLE command" }, commands.Children.Select(n => n.Title));
                Assert.True(commands.Children[0].HasContent);
                Assert.False(commands.Children[1].HasContent);
                Assert.Same(commands, commands.Children[0].Parent);
            }
        }

        [Fact]
        public void FlatListWithoutChildrenStillGivesItsItems()
        {
            // No SortId is given, so the order is not checked. The "Root" item is still left out
            // of the result.
            var items = new System.Collections.Generic.List<HelpItem>
            {
                new HelpItem { Id = 1, NotionId = "db", Title = "Root" },
                new HelpItem { Id = 2, NotionId = "var", Title = "Variables" },
                new HelpItem { Id = 3, NotionId = "cmd", Title = "Commands" }
            };

            var tree = new TreeBuilder(items).Build();

            Assert.Equal(new[] { "Commands", "Variables" }, tree.Select(n => n.Title).OrderBy(t => t));
        }

        [Fact]
        public void ArticlePageShowsTitleBlocksAndMarksKeyword()
        {
            var path = HelpDatabase.CreateSample();
            using (var db = new HelpDatabase(path))
            {
                var service = new HelpService(new SqliteHelpRepository(db));
                var line = service.GetHelpByIdAsync(4).Result;

                // The keyword is marked without regard to case: "LINE" in the title and "line" in
                // the text.
                var html = HtmlGenerator.FromPage(line, "line");

                // Matched as an exact string, inline style included, so any change to the heading
                // markup fails this test.
                Assert.Contains("<h1 class=\"indexing2\" style=' padding-bottom: 10px; margin-bottom: 20px;'><mark>LINE</mark> command</h1>", html);
                Assert.Contains("<h2 class=\"indexing2\">Usage</h2>", html);
                Assert.Contains("Pick the <strong>start</strong> point, then the end point of the <mark>line</mark>.", html);
                // An unknown id gives null, not an exception.
                Assert.Null(service.GetHelpByIdAsync(99).Result);
            }
        }

        [Fact]
        public void FullwidthBracketsAndBracketsInToDoBlocksAreShownAsText()
        {
            // Fullwidth brackets and ampersand become their ASCII forms and are then escaped. The
            // "[] " prefix of a to_do block is dropped and the rest is shown as a heading.
            var page = new HelpItem
            {
                Title = "＜Note＞ Layers ＆ colours",
                Blocks = { new HelpBlock { Id = "t1", Type = "to_do", Content = "[] Keep the width < 10 mm", Order = 1 } }
            };

            // A null keyword marks nothing.
            var html = HtmlGenerator.FromPage(page, null);

            Assert.Contains("&lt;Note&gt; Layers &amp; colours</h1>", html);
            Assert.Contains("<h3>Keep the width &lt; 10 mm</h3>", html);
        }

        [Fact]
        public void SearchPageListsArticlesAndSaysNoResultWhenEmpty()
        {
            var path = HelpDatabase.CreateSample();
            using (var db = new HelpDatabase(path))
            {
                var items = new SqliteHelpRepository(db).GetAllAsync().Result;
                var found = items.Where(i => i.NotionId == "line" || i.NotionId == "circle")
                                 .Select(i => new SearchResultViewModel { HelpItem = i }).ToList();

                var html = SearchHtmlGenerator.SearchHtml(found);

                Assert.Contains("2 results found", html);
                // The notion id sits HTML-escaped inside the postMessage call.
                Assert.Contains("postMessage(&quot;line&quot;)", html);
                Assert.Contains("<strong>CIRCLE command</strong>", html);
                Assert.Contains("<p class=\"indexing\" >Draws a circle.</p>", html);
            }

            var empty = SearchHtmlGenerator.SearchHtml(new System.Collections.Generic.List<SearchResultViewModel>());
            Assert.Contains("No result", empty);
            // The empty page does not say "0 results found".
            Assert.DoesNotContain("found", empty);
        }
    }
}
