/*
 * Builds a complete HTML page that lists search results for a web view host. The page has inline
 * styles and a result-count header. Each item then adds an optional clickable title and an
 * optional content paragraph. Clicking a title posts the item's NotionId back to the host through
 * the WebView2 message channel instead of navigating.
 */
using HelpUI.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace HelpUI.Helper
{
    public static class SearchHtmlGenerator
    {
        public static String SearchHtml(List<SearchResultViewModel> items)
        {
            var sb = new StringBuilder();

            sb.Append("<html><head>");
            sb.Append("<style>" +
              "       .indexing {margin-left: 20px; padding-right : 20px;}" +
              "       body { display: flex; flex-direction: column; min-height: 100vh; background-color: #f0f2f5;  font-family: Noto Sans JP; line-height: 1.6; margin: 0; }" +
              "       .content-container { flex-grow: 1; background-color: #ffffff; margin: 20px 30px;  border: 1px solid #ddd; border-radius: 8px; }" +
              "       .title-divider {width: 97%; margin: 0 auto 10px auto;  border: none;  border-top: 1px solid #eee;}" +
              "       a.custom-link{color: #228BE6; text-decoration: none;}" +
              "       a.custom-link:hover{text-decoration: underline;}" +
              "       ::-webkit-scrollbar {  width: 8px;}" +
              "       ::-webkit-scrollbar-track {background: #f1f1f1;}" +
              "       ::-webkit-scrollbar-thumb {background: #888; border-radius: 6px;}" +
              "       ::-webkit-scrollbar-thumb:hover {background: #555;}" +
              "</style>");
            sb.Append("</head><body>");
            sb.Append("<main class='content-container'>");
            // Count is read directly, so a null list throws. An empty list gets only a "No result"
            // line and a divider.
            if (items.Count == 0)
            {
                sb.Append("<p class=\"indexing\" >No result</p>");
                sb.Append("<hr class='title-divider' />");
            }
            else
            {
                // Singular wording is used only for exactly one item, so 3 items give "3 results
                // found".
                if (items.Count == 1)
                {
                    sb.Append($"<p class=\"indexing\" >{items.Count} result found</p>");
                }
                else
                {
                    sb.Append($"<p class=\"indexing\" >{items.Count} results found</p>");
                }
                sb.Append("<hr class='title-divider' />");
                foreach (SearchResultViewModel item in items)
                {
                    if (!string.IsNullOrWhiteSpace(item.Title))
                    {
                        // A null NotionId becomes an empty string. JSON serialization makes the id
                        // a quoted script string literal, and HTML encoding lets it sit inside the
                        // double-quoted onclick attribute. For example, 42 becomes "42", then
                        // &quot;42&quot;, which the browser decodes back before running the
                        // script.
                        string notionIdLiteral = System.Net.WebUtility.HtmlEncode(JsonSerializer.Serialize(Convert.ToString(item.NotionId) ?? string.Empty));
                        // href='#' keeps the title clickable without loading another page, and the
                        // title text is HTML-encoded.
                        sb.Append($"\r\n                            <p class=\"indexing\" style='font-size: 1em; '>\r\n                                <a class=\"custom-link\" href='#' onclick=\"window.chrome.webview.postMessage({notionIdLiteral})\">\r\n                                    <strong>{System.Net.WebUtility.HtmlEncode(item.Title)}</strong>\r\n                                </a>\r\n                            </p>");
                    }

                    // The divider follows content only, so an item with a title but blank content
                    // gets no divider after it.
                    if (!string.IsNullOrWhiteSpace(item.Content))
                    {
                        sb.Append($"<p class=\"indexing\" >{item.Content}</p>");
                        sb.Append("<hr class='title-divider' />");
                    }
                }
            }
            sb.Append("</main>");
            sb.Append("</body></html>");

            return sb.ToString();
        }
    }
}
