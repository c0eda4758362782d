/*
 * Builds a complete, self-styled HTML page from a HelpItem: its title, its body text and a tree of
 * typed blocks, with matches of a search keyword in the rendered text wrapped in mark tags.
 * FromPage indexes the flat block list by parent id, walks the top-level blocks in Order, and
 * passes each one to GenerateBlockHtml, which recurses through the same lookup to render children.
 * Text goes through ProcessAndHighlightText, which turns **bold** spans into strong tags,
 * NFKC-normalizes and HTML-encodes the rest, then adds highlighting. Table rows and database
 * blocks are parsed from JSON stored on the block. A static flag shared by FromPage and
 * GenerateBlockHtml records whether a heading_1 section wrapper is still open, and FromPage clears
 * it at the end of each page.
 */
using HelpUI.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq; 
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Web;

namespace HelpUI.Helper
{
    public static class HtmlGenerator
    {
        /// <summary>
        /// Set when a heading_1 opens its wrapper div, so that the next heading_1 closes that div
        /// before opening its own. Because it is static, its value carries over between calls until
        /// FromPage clears it after the blocks are rendered.
        /// </summary>
        static bool headername = false;
        /// <summary>
        /// Returns the whole document as one string. page.Blocks has to be non-null, because the
        /// LINQ calls below enumerate it. A blank Title or Content is skipped. A null or empty
        /// keyword turns highlighting off.
        /// </summary>
        public static string FromPage(HelpItem page, string keyword)
        {
            var html = new StringBuilder();
            html.Append("<html><head>");
            // The stylesheet is inlined so the page needs no external files. The indexing class
            // gives a 52px left margin and indexing2 gives 30px; block markup picks one of them to
            // set nesting depth. The notion-db-table and db-table-* rules style the output of
            // GenerateDatabaseTableHtml.
            html.Append(@"
                <style>
                    body {display: flex; flex-direction: column; min-height: 100vh; background-color: #f0f2f5;font-family: 'Noto Sans JP', sans-serif;line-height: 1.6;margin: 0;}
                    .content-container {flex-grow: 1;background-color: #ffffff;margin: 20px 30px;padding: 20px 30px 30px 30px;border: 1px solid #ddd;border-radius: 8px;overflow-x: auto;overflow-x: hidden;}
                    h1, h2, h3, p {overflow-wrap: break-word;word-wrap: break-word;hyphens: auto;}
                    h2 {border-left: 4px solid #00B7F7;padding-left: 10px;font-size: 1.25em;}
                    h1{font-size: 1.5em;}
                    .indexing {margin-left: 52px;padding-right: 20px;}
                    .indexing2 {margin-left: 30px;padding-right: 20px;}
                    .title-divider {width: 97%;margin: 0 auto 10px auto;border: none;border-top: 1px solid #eee;}
                    table {border-collapse: collapse;width: 100%;margin-bottom: 20px;table-layout: auto;}
                    th, td {vertical-align: middle;}
                    th {text-align: center;}
                    ::-webkit-scrollbar {width: 8px;height: 8px;}
                    ::-webkit-scrollbar-track {background: #f1f1f1;}
                    ::-webkit-scrollbar-thumb {background: #888;border-radius: 6px;}
                    ::-webkit-scrollbar-thumb:hover {background: #555;}
                    img {max-width: 100%;height: auto;display: block;margin: 10px 0;}
                    .notion-db-table { border-collapse: collapse; width: auto; margin-top: 15px; margin-bottom: 25px; border: 1px solid #e0e0e0; table-layout: auto; }
                    .notion-db-table th { background-color: #f7f9fa; border: 1px solid #e0e0e0; padding: 6px 20px; text-align: left; font-size: 0.85em; color: #5a5a5a; font-weight: 600; }
                    .notion-db-table td { border: 1px solid #e0e0e0; padding: 4px 20px; vertical-align: middle; font-size: 0.9em; color: #333; line-height: 1.3;}
                    .notion-db-table tr:hover { background-color: #fcfcfc; }
                    .db-table-icon { max-height: 36px; width: auto; display: inline-block; vertical-align: middle; border-radius: 4px; object-fit: contain; }
                    .db-table-link { color: #00B7F7; text-decoration: none; font-weight: bold; cursor: pointer; }
                    .db-table-link:hover { text-decoration: underline; color: #0088b9; }
                    .db-table-title { font-size: 1.2em; color: #222; margin: 25px 0 12px 0; font-weight: bold; }
                </style>
                ");
            html.Append("</head><body>");
            html.Append("<main class='content-container'>");
            if (!string.IsNullOrWhiteSpace(page.Title))
            {
                // The title is highlighted like any other text, and the divider under it is added
                // only when a title exists.
                html.Append($"<h1 class=\"indexing2\" style=' padding-bottom: 10px; margin-bottom: 20px;'>{ProcessAndHighlightText(page.Title, keyword)}</h1>");
                html.Append("<hr class='title-divider' />");
            }
            if (!string.IsNullOrWhiteSpace(page.Content))
            {
                html.Append($"<p class=\"indexing2\">{ProcessAndHighlightText(page.Content, keyword)}</p>");
            }
            var allBlocks = page.Blocks;
            // Maps each parent id to its children sorted by Order. For example, blocks A(parent P,
            // Order 2) and B(parent P, Order 1) give P → [B, A]. A block whose parent id matches
            // no block in the list is never rendered, because rendering only reaches children
            // through a parent.
            var childrenLookup = allBlocks.Where(b => !string.IsNullOrEmpty(b.ParentBlockId)).GroupBy(b => b.ParentBlockId).ToDictionary(g => g.Key, g => g.OrderBy(b => b.Order).ToList());
            // A block counts as top level when its parent id is null or empty, which is the
            // complement of the filter above, so each block falls into exactly one of the two
            // collections.
            var topLevelBlocks = allBlocks.Where(b => string.IsNullOrEmpty(b.ParentBlockId)).OrderBy(b => b.Order).ToList();
            for (int i = 0; i < topLevelBlocks.Count; i++)
            {
                var block = topLevelBlocks[i];
                // Consecutive top-level numbered items are merged into one ol, so the browser
                // numbers them 1, 2, 3 and does not restart at 1 for each item.
                if (block.Type == "numbered_list_item")
                {
                    html.Append("<ol class='indexing'>");
                    // The inner loop advances the shared index i past the whole run of numbered
                    // items. The bounds check stops it at the end of the list.
                    while (i < topLevelBlocks.Count && topLevelBlocks[i].Type == "numbered_list_item")
                    {
                        var listItem = topLevelBlocks[i];
                        // The li stays open until the item's children have been appended, so
                        // nested blocks render inside the numbered item.
                        html.Append($"<li>{ProcessAndHighlightText(listItem.Content, keyword)}");
                        if (childrenLookup.ContainsKey(listItem.Id))
                        {
                            html.Append("<div style='margin-left: 20px;'>");
                            foreach (var child in childrenLookup[listItem.Id])
                            {
                                // isChild is true here, which only changes how to_do blocks lay
                                // themselves out.
                                html.Append(GenerateBlockHtml(child, childrenLookup, keyword, true));
                            }
                            html.Append("</div>");
                        }
                        html.Append("</li>");
                        i++;
                    }
                    html.Append("</ol>");
                    // After the run, i points at the first block that is not a list item. Stepping
                    // back one lets the for loop's i++ land on that block instead of skipping it.
                    // For types [paragraph, numbered, numbered, heading_2], the run leaves i at 3,
                    // the decrement makes it 2, and the loop then renders the heading at index 3.
                    i--;
                }
                else
                {
                    html.Append(GenerateBlockHtml(block, childrenLookup, keyword));
                }
            }
            // This is appended unconditionally. When a heading_1 was rendered, it closes the
            // wrapper div that the last heading_1 left open.
            html.Append("</div>");
            // Cleared here so the next page starts with no open section wrapper.
            headername = false;
            html.Append("</main>");
            html.Append("</body></html>");
            return html.ToString();
        }
        /// <summary>
        /// Supports only **bold**. Everything else is treated as plain text, NFKC-normalized and
        /// HTML-encoded, so content can't inject markup. Null or empty input yields an empty
        /// string.
        /// </summary>
        private static string ProcessSimpleMarkdown(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            // The capture group makes Split keep the bold spans as separate parts, so "a **b** c"
            // splits into "a ", "**b**", " c". The lazy .*? pairs the nearest markers: "**x** and
            // **y**" gives two bold parts, not one. Because . does not match a newline, markers on
            // different lines stay literal.
            var regex = new Regex(@"(\*\*.*?\*\*)");
            var parts = regex.Split(text);
            var sb = new StringBuilder();
            foreach (var part in parts)
            {
                if (part.StartsWith("**") && part.EndsWith("**"))
                {
                    // Strips the two markers on each side. "**b**" gives "b", and "****" gives an
                    // empty strong element.
                    string boldContent = part.Substring(2, part.Length - 4);
                    sb.Append($"<strong>{WebUtility.HtmlEncode(NormalizeExcludingCircledNumbers(boldContent))}</strong>");
                }
                else
                {
                    sb.Append(WebUtility.HtmlEncode(NormalizeExcludingCircledNumbers(part)));
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Applies NFKC compatibility normalization to every run of characters outside the two
        /// listed Unicode ranges. Characters inside those ranges, such as the circled ①, are left
        /// exactly as written, while full-width letters and digits elsewhere become their plain
        /// forms. For example, "①ＡＢ１" becomes "①AB1".
        /// </summary>
        private static string NormalizeExcludingCircledNumbers(string text)
        {
            string unicodeRange = @"[^\u2460-\u2473\u3251-\u32bf]+";
            // The regex matches maximal runs outside the ranges, so each run is normalized on its
            // own and the excluded characters between runs are copied through unchanged.
            return Regex.Replace(text, unicodeRange, m => m.Value.Normalize(NormalizationForm.FormKC));
        }
        /// <summary>
        /// Renders one block and, recursively, its children from childrenLookup, returning an HTML
        /// fragment. isChild is passed down only by numbered list items and to_do children, and
        /// only the to_do case reads it.
        /// </summary>
        private static string GenerateBlockHtml(HelpBlock block, IReadOnlyDictionary<string, List<HelpBlock>> childrenLookup, string keyword, bool isChild = false)
        {
            var html = new StringBuilder();
            // A block with no entry in the lookup gets an empty list, so children.Any() and the
            // foreach loops below need no null checks.
            var children = childrenLookup.ContainsKey(block.Id) ? childrenLookup[block.Id] : new List<HelpBlock>();
            switch (block.Type)
            {
                case "heading_1":
                    // A new heading_1 first closes the previous heading_1's wrapper div, so each
                    // top-level section sits in its own div.
                    if (headername == true) { html.Append("</div>"); }
                    headername = true;
                    // The wrapper's class attribute holds the heading text after bold handling,
                    // normalization and encoding, but without highlighting.
                    html.Append($"<div class=\"{ProcessSimpleMarkdown(block.Content)}\">");
                    html.Append($"<h1 class=\"indexing2\">{ProcessAndHighlightText(block.Content, keyword)}</h1>");
                    break;
                case "heading_2":
                    html.Append($"<h2 class=\"indexing2\">{ProcessAndHighlightText(block.Content, keyword)}</h2>");
                    break;
                case "heading_3":
                    html.Append($"<h3 class=\"indexing\">{ProcessAndHighlightText(block.Content, keyword)}</h3>");
                    break;
                case "paragraph":
                    html.Append($"<p class=\"indexing\">{ProcessAndHighlightText(block.Content, keyword)}</p>");
                    if (children.Any())
                    {
                        // Children of a paragraph go into one indented div and are rendered with
                        // isChild false.
                        html.Append("<div class=\"indexing\"'>");
                        foreach (var child in children) 
                        {
                            html.Append(GenerateBlockHtml(child, childrenLookup, keyword));
                        }
                        html.Append("</div>");
                    }
                        break;
                case "bulleted_list_item":
                    // Nested bullets drop the indexing class, because their parent container
                    // already supplies the indentation.
                    if (block.ParentBlockId != null) { html.Append("<div>"); }
                    else { html.Append("<div class=\"indexing\"'>"); }
                    html.Append($"<ul><li>{ProcessAndHighlightText(block.Content, keyword)}</li></ul>");
                    if (children.Any())
                    {
                        html.Append("<div style='padding-left: 20px;'>");
                        foreach (var child in children) { html.Append(GenerateBlockHtml(child, childrenLookup, keyword)); }
                        html.Append("</div>");
                    }
                    html.Append("</div>");
                    break;
                case "to_do": 
                    // Strips a leading checkbox marker ("[x]", "[]" or "☐") and the whitespace
                    // after it. For example, "[x] Save file" becomes "Save file". Text without a
                    // marker is kept as is, and null becomes empty.
                    string rawText = block.Content ?? "";
                    string textWithoutCheckbox;
                    if (rawText.StartsWith("[x]"))
                    {
                        textWithoutCheckbox = rawText.Substring(3).TrimStart();
                    }
                    else if (rawText.StartsWith("[]"))
                    {
                        textWithoutCheckbox = rawText.Substring(2).TrimStart();
                    }
                    else if (rawText.StartsWith("☐"))
                    {
                        textWithoutCheckbox = rawText.Substring(1).TrimStart();
                    }
                    else
                    {
                        textWithoutCheckbox = rawText;
                    }
                    var check_String = ProcessAndHighlightText(textWithoutCheckbox, keyword);
                    // AllTodo looks only at the first child. Both branches break after that child,
                    // so AllTodo is true only when this block has a parent and its first child is
                    // itself a to_do.
                    bool AllTodo = false;
                    foreach (var child in children)
                    {
                        if (child.Type != "to_do" || block.ParentBlockId == null)
                        {
                            break;
                        }
                        AllTodo = true;
                        break;
                    }
                    // The layout is chosen in this order. A top-level item with no children
                    // becomes an indented h3. Otherwise AllTodo makes a plain div. A child with
                    // children gets an unindented h3, and a top-level item with children gets an
                    // indented h3. Any other case, a nested item without children, gets a plain
                    // div.
                    if (!children.Any() && block.ParentBlockId == null)
                    {
                        html.Append("<div class=\"indexing\">");
                        html.Append($"<h3>{check_String}</h3>");
                    }
                    else if (AllTodo)
                    {
                        html.Append("<div class=\"BadChild\">");
                        html.Append($"<div>{check_String}</div>");
                    }
                    else if(children.Any() & isChild)
                    {
                        html.Append("<div>");
                        html.Append($"<h3>{check_String}</h3>");
                    }
                    else if (children.Any())
                    {
                        html.Append("<div class=\"indexing\">");
                        html.Append($"<h3>{check_String}</h3>");
                    }
                    else
                    {
                        html.Append("<div class=\"NotBadChild\">");
                        html.Append($"<div>{check_String}</div>");
                    }
                    if (children.Any())
                    {
                        // A chain of nested to_dos is not padded, while any other children get a
                        // 20px indent. All of them are rendered with isChild true.
                        if (AllTodo) { html.Append("<div>"); }
                        else { html.Append("<div style='padding-left: 20px;'>"); }
                        foreach (var child in children) { html.Append(GenerateBlockHtml(child, childrenLookup, keyword, true)); }
                        html.Append("</div>");
                    }
                    html.Append("</div>");
                    break;
                case "toggle":
                    // Uses the native details and summary elements. With no open attribute, the
                    // toggle starts collapsed and the summary line opens it.
                    html.Append("<details class=\"indexing\" style='margin-left: 20px; margin-bottom: 8px; border: 1px solid #CCC; padding: 10px; border-radius: 5px;'>");
                    html.Append($"<summary style='font-weight: bold; cursor: pointer;'>{ProcessAndHighlightText(block.Content, keyword)}</summary>");
                    foreach (var child in children) { html.Append(GenerateBlockHtml(child, childrenLookup, keyword)); }
                    html.Append("</details>");
                    break;
                case "column_list":
                    // Columns get no layout markup of their own: their children are appended in
                    // order, so the columns render stacked one after another.
                    foreach (var child in children) { html.Append(GenerateBlockHtml(child, childrenLookup, keyword)); }
                    break;
                case "column":
                    foreach (var child in children) { html.Append(GenerateBlockHtml(child, childrenLookup, keyword)); }
                    break;
                case "table": 
                    // Only tables with a null parent get the indexing class. Nested tables rely on
                    // their container's indentation.
                    if (block.ParentBlockId != null) { html.Append("<div>"); }
                    else { html.Append("<div class=\"indexing\"'>"); }
                    // A two-column table is a note table when its first child is a table_row whose
                    // Content is exactly one full-width bar. Note tables render as label and value
                    // pairs. Other two-column tables get a header row and body rows.
                    if (block.TableWidth == 2)
                    {
                        bool TrueNote = false;
                        // As in the to_do case, both branches break after the first child, so only
                        // that child decides TrueNote.
                        foreach (var child in children)
                        {
                            if (child.Type != "table_row" || child.Content != "｜")
                            {
                                break;
                            }
                            TrueNote = true;
                            break;
                        }
                        html.Append("<table style='width: auto; max-width: 100%; margin-bottom: 20px; border: 1px solid #ffffff; border-collapse: collapse;'>");
                        if (TrueNote)
                        {
                            foreach (var child in children)
                            {
                                if (child.Type == "table_row" && !string.IsNullOrEmpty(child.TableJson))
                                {
                                    try
                                    {
                                        var cells = JsonConvert.DeserializeObject<List<string>>(child.TableJson);
                                        // A row that parses to null or to cells that are all blank
                                        // is skipped.
                                        if (cells == null || cells.All(string.IsNullOrWhiteSpace)) { continue; }
                                        // Only the first two cells are used. A row with fewer than
                                        // two cells adds nothing.
                                        if (cells != null && cells.Count >= 2)
                                        {
                                            html.Append("<tr>");
                                            // The first cell is the label, on a grey background
                                            // with white bold text, and the second cell is the
                                            // value.
                                            html.Append($"<td style='background-color: #878787; color: white; font-weight: bold; padding: 8px 12px; text-align: center; vertical-align: middle;border: 3px solid #ffffff;min-width: 60px; min-height: 40px;'>{ProcessAndHighlightText(cells[0], keyword)}</td>");
                                            html.Append($"<td style='padding: 8px 12px; background-color: #f5f5f5;border: 3px solid #ffffff;min-width: 60px; min-height: 40px;'>{ProcessAndHighlightText(cells[1], keyword)}</td>");
                                            html.Append("</tr>");
                                        }
                                    }
                                    catch
                                    {
                                        // A row whose TableJson is not a JSON string array is
                                        // replaced by an error row. The loop then continues with
                                        // the next row.
                                        html.Append("<tr><td>Error reading note table data.</td></tr>");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The first non-blank row becomes the header. Because blank rows are
                            // skipped with continue before this flag is checked, rows that are
                            // blank at the top do not use up the header slot.
                            bool isHeaderRow = true;
                            foreach (var child in children)
                            {
                                if (child.Type == "table_row" && !string.IsNullOrEmpty(child.TableJson))
                                {
                                    try
                                    {
                                        var cells = JsonConvert.DeserializeObject<List<string>>(child.TableJson);
                                        if (cells == null || cells.All(string.IsNullOrWhiteSpace)) { continue; }
                                        if (isHeaderRow)
                                        {
                                            html.Append("<thead><tr style='background-color: #FFFFFF;'>");
                                            foreach (var cell in cells)
                                            {
                                                html.Append($"<th style='padding: 8px 12px; border: 3px solid #ffffff; font-weight: bold;  min-height: 40px; text-align: center;'>{ProcessAndHighlightText(cell, keyword)}</th>");
                                            }
                                            // The tbody opened here is closed after the loop. If
                                            // no row ever becomes the header, only the closing tag
                                            // is written.
                                            html.Append("</tr></thead><tbody>");
                                            isHeaderRow = false;
                                        }
                                        else
                                        {
                                            html.Append("<tr style='background-color: #FFFFFF;'>");
                                            bool isFirstCell = true;
                                            foreach (var cell in cells)
                                            {
                                                if (isFirstCell)
                                                {
                                                    // The first cell of each body row is styled as a row
                                                    // label, matching the label cells of note tables.
                                                    html.Append($"<td style='padding: 8px 12px; border: 3px solid #ffffff; background-color: #878787; color: white; font-weight: bold; min-width: 40px; min-height: 40px;text-align: center;'>{ProcessAndHighlightText(cell, keyword)}</td>");
                                                    isFirstCell = false;
                                                }
                                                else
                                                {
                                                    html.Append($"<td style='padding: 8px 12px; border: 3px solid #ffffff; background-color: #f5f5f5; min-width: 60px; min-height: 40px;'>{ProcessAndHighlightText(cell, keyword)}</td>");
                                                }
                                            }
                                            html.Append("</tr>");
                                        }
                                    }
                                    catch
                                    {
                                        // colspan 99 lets the error message span however many
                                        // columns the table has.
                                        html.Append("<tr><td colspan='99'>Error reading data table row.</td></tr>");
                                    }
                                }
                            }
                        html.Append("</tbody>");
                        }
                        html.Append("</table>");
                    }
                    else if (block.TableWidth == 4)
                    {
                        // Four-column tables always use the header and body layout, with the same
                        // rules for blank and malformed rows as above.
                        html.Append("<table style='border-collapse: collapse; width: auto; max-width: 100%; margin-bottom: 20px;  border: 2px solid #ffffff;'>");
                        bool isHeaderRow = true;
                        foreach (var child in children)
                        {
                            if (child.Type == "table_row" && !string.IsNullOrEmpty(child.TableJson))
                            {
                                try
                                {
                                    var cells = JsonConvert.DeserializeObject<List<string>>(child.TableJson);
                                    if (cells == null || cells.All(string.IsNullOrWhiteSpace)) { continue; }
                                    if (isHeaderRow)
                                    {
                                        html.Append("<thead><tr style='background-color: #FFFFFF;'>");
                                        foreach (var cell in cells)
                                        {
                                            html.Append($"<th style='padding: 8px 12px; border: 3px solid #ffffff; font-weight: bold;  min-height: 40px; text-align: center;'>{ProcessAndHighlightText(cell, keyword)}</th>");
                                        }
                                        html.Append("</tr></thead><tbody>");
                                        isHeaderRow = false;
                                    }
                                    else
                                    {
                                        html.Append("<tr style='background-color: #FFFFFF;'>");
                                        bool isFirstCell = true;
                                        foreach (var cell in cells)
                                        {
                                            if (isFirstCell)
                                            {
                                                html.Append($"<td style='padding: 8px 12px; border: 3px solid #ffffff; background-color: #878787; color: white; font-weight: bold; min-width: 40px; min-height: 40px;text-align: center;'>{ProcessAndHighlightText(cell, keyword)}</td>");
                                                isFirstCell = false;
                                            }
                                            else
                                            {
                                                html.Append($"<td style='padding: 8px 12px; border: 3px solid #ffffff; background-color: #f5f5f5; min-width: 60px; min-height: 40px;'>{ProcessAndHighlightText(cell, keyword)}</td>");
                                            }
                                        }
                                        html.Append("</tr>");
                                    }
                                }
                                catch
                                {
                                    html.Append("<tr><td colspan='99'>Error reading data table row.</td></tr>");
                                }
                            }
                        }
                        html.Append("</tbody></table>");
                    }
                    else if (block.TableWidth == 3)
                    {
                        // A three-column table is a note table when its first child's Content is
                        // exactly two full-width bars.
                        bool TrueNote = false;
                        foreach (var child in children)
                        {
                            if (child.Type != "table_row" || child.Content != "｜｜")
                            {
                                break;
                            }
                            TrueNote = true;
                            break;
                        }
                        if (TrueNote)
                        {
                            html.Append("<table  cellpadding='5' cellspacing='0' style='border-collapse: collapse; width: auto; max-width: 100%; margin-bottom: 20px;'>");
                            // Note rows here go back through GenerateBlockHtml, where each
                            // table_row case produces plain td cells from its JSON.
                            foreach (var child in children) { html.Append(GenerateBlockHtml(child, childrenLookup, keyword)); }
                            html.Append("</table>");
                        }
                        else
                        {
                            // A non-note three-column table is rendered the same way as a
                            // four-column table.
                            html.Append("<table style='border-collapse: collapse; width: auto; max-width: 100%; margin-bottom: 20px;  border: 2px solid #ffffff;'>");
                            bool isHeaderRow = true;
                            foreach (var child in children)
                            {
                                if (child.Type == "table_row" && !string.IsNullOrEmpty(child.TableJson))
                                {
                                    try
                                    {
                                        var cells = JsonConvert.DeserializeObject<List<string>>(child.TableJson);
                                        if (cells == null || cells.All(string.IsNullOrWhiteSpace)) { continue; }
                                        if (isHeaderRow)
                                        {
                                            html.Append("<thead><tr style='background-color: #FFFFFF;'>");
                                            foreach (var cell in cells)
                                            {
                                                html.Append($"<th style='padding: 8px 12px; border: 3px solid #ffffff; font-weight: bold;  min-height: 40px; text-align: center;'>{ProcessAndHighlightText(cell, keyword)}</th>");
                                            }
                                            html.Append("</tr></thead><tbody>");
                                            isHeaderRow = false;
                                        }
                                        else
                                        {
                                            html.Append("<tr style='background-color: #FFFFFF;'>");
                                            bool isFirstCell = true;
                                            foreach (var cell in cells)
                                            {
                                                if (isFirstCell)
                                                {
                                                        html.Append($"<td style='padding: 8px 12px; border: 3px solid #ffffff; background-color: #878787; color: white; font-weight: bold; min-width: 40px; min-height: 40px;text-align: center;'>{ProcessAndHighlightText(cell, keyword)}</td>");
                                                    isFirstCell = false;
                                                }
                                                else
                                                {
                                                        html.Append($"<td style='padding: 8px 12px; border: 3px solid #ffffff; background-color: #f5f5f5; min-width: 60px; min-height: 40px;'>{ProcessAndHighlightText(cell, keyword)}</td>");
                                                }
                                            }
                                            html.Append("</tr>");
                                        }
                                    }
                                    catch
                                    {
                                        html.Append("<tr><td colspan='99'>Error reading data table row.</td></tr>");
                                    }
                                }
                            }
                        html.Append("</tbody></table>");
                        }
                    }
                    else
                    {
                        // Any other width, including 0, renders each child through its own case,
                        // so rows come out as plain cells with no header styling.
                        html.Append("<table  cellpadding='5' cellspacing='0' style='border-collapse: collapse; width: auto; max-width: 100%; margin-bottom: 20px;'>");
                        foreach (var child in children) { html.Append(GenerateBlockHtml(child, childrenLookup, keyword)); }
                        html.Append("</table>");
                    }
                    html.Append("</div>");
                    break;
                case "table_row":
                    // A table_row reached directly becomes one tr. An empty, blank or malformed
                    // row is handled inside GenerateTableRowFromJson.
                    html.Append(GenerateTableRowFromJson(block.TableJson, keyword));
                    break;
                case "image":
                    // An image with no MIME type or no bytes produces no output at all, not even
                    // its wrapper div.
                    if (string.IsNullOrWhiteSpace(block.MimeType) || block.ImageData == null || !block.ImageData.Any())
                    {
                        break;
                    }
                    if (block.ParentBlockId != null) { html.Append("<div style='padding-top: 10px;padding-bottom: 10px; padding-right : 20px;'>"); }
                    else { html.Append("<div class = \"indexing\" style='padding-top: 10px;padding-bottom: 10px; padding-right : 20px;'>"); }
                    try
                    {
                        // The bytes are embedded as a base64 data URL, so the page carries the
                        // image itself.
                        string dataUrl = Convert.ToBase64String(block.ImageData);
                        // The MIME type is HTML-encoded because it comes from block data and lands
                        // inside a quoted attribute.
                        html.Append($"<img src='data:{WebUtility.HtmlEncode(block.MimeType)};base64,{dataUrl}' alt='image' style='max-width: 100%; height: auto;'/>");
                    }
                    catch
                    {
                    }
                    html.Append("</div>");
                    break;
                case "child_database":
                    if (block.ParentBlockId == null) { html.Append("<div class='indexing'>"); }
                    else { html.Append("<div>"); }
                    // The title is hidden when it matches the default name "New database",
                    // compared without regard to case.
                    bool isDefaultName = string.Equals(block.Content, "New database", StringComparison.OrdinalIgnoreCase);
                    if (!string.IsNullOrWhiteSpace(block.Content) && !isDefaultName)
                    {
                        html.Append($"<h3 class='db-table-title'>{ProcessAndHighlightText(block.Content, keyword)}</h3>");
                    }
                    // The table itself comes from the JSON stored in TableJson. Empty or malformed
                    // JSON yields an empty string or a failure notice instead of throwing.
                    html.Append(GenerateDatabaseTableHtml(block.TableJson, keyword));
                    html.Append("</div>");
                    break;
                // Unknown block types still show their text in a plain div, so their content is
                // not lost.
                default:
                    html.Append($"<div>{ProcessAndHighlightText(block.Content, keyword)}</div>");
                    break;
            }
            return html.ToString();
        }
        /// <summary>
        /// Turns a JSON array of strings into one tr with a td per cell. It returns an empty string
        /// for empty JSON or an all-blank row, so such rows leave no empty tr behind.
        /// </summary>
        private static string GenerateTableRowFromJson(string json, string keyword)
        {
            if (string.IsNullOrEmpty(json))
            {
                return "";
            }

            try
            {
                var cells = JsonConvert.DeserializeObject<List<string>>(json);
                if (cells == null || cells.All(string.IsNullOrWhiteSpace)) { return ""; }
                var rowHtml = new StringBuilder("<tr>");
                foreach (var cell in cells)
                {
                    rowHtml.Append($"<td>{ProcessAndHighlightText(cell, keyword)}</td>");
                }
                rowHtml.Append("</tr>");
                return rowHtml.ToString();
            }
            catch
            {
                // JSON that is not a string array yields a single-cell error row instead of
                // throwing to the caller.
                return "<tr><td>Error reading table row data.</td></tr>";
            }
        }
        /// <summary>
        /// The shared text pipeline used for titles, content and cells. It applies bold handling,
        /// normalization and encoding first, then highlighting, so the inserted mark tags are never
        /// encoded.
        /// </summary>
        private static string ProcessAndHighlightText(string text, string keyword)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            var html = ProcessSimpleMarkdown(text);
            if (!string.IsNullOrEmpty(keyword) && !string.IsNullOrEmpty(html))
            {
                // Regex.Escape makes the keyword match literally. Matching ignores case, and the
                // replacement keeps the text's own casing, so keyword "abc" turns "ABC test" into
                // "<mark>ABC</mark> test". The search runs over the already encoded HTML.
                html = Regex.Replace(html, Regex.Escape(keyword),
                                   match => "<mark>" + match.Value + "</mark>",
                                   RegexOptions.IgnoreCase);
            }

            return html;
        }
        /// <summary>
        /// Renders a database block as a table. Columns are reordered by a fixed priority list,
        /// rows whose cells are all empty are skipped, and each cell is shown as an image, a link
        /// or text depending on its data.
        /// </summary>
        private static string GenerateDatabaseTableHtml(string json, string keyword)
        {
            if (string.IsNullOrEmpty(json)) return "";
            try
            {
                var dbTable = JsonConvert.DeserializeObject<NotionDatabaseTable>(json);
                // Returns nothing when the JSON deserializes to null or the table has no headers.
                if (dbTable == null || dbTable.Headers.Count == 0) return "";
                // Columns named in displayPriority come first, in that order. The others follow in
                // their original order, and blank names and the column named 表示順 are dropped. For
                // headers [表示順, コマンド名, Notes, アイコン] the result is indices [3, 1, 2].
                string[] displayPriority = new[] { "アイコン", "コマンド", "コマンド名" };
                var displayIndices = dbTable.Headers
                    .Select((h, i) => new { Name = h.Name, Index = i })
                    .Where(x => !string.IsNullOrWhiteSpace(x.Name) && x.Name != "表示順")
                    .OrderBy(x => {
                        int priorityIndex = Array.IndexOf(displayPriority, x.Name);
                        // Names not in the priority list share the rank displayPriority.Length,
                        // which places them after all prioritized columns, and ThenBy keeps their
                        // original order.
                        return priorityIndex != -1 ? priorityIndex : displayPriority.Length;
                    })
                    .ThenBy(x => x.Index)
                    .Select(x => x.Index)
                    .ToList();
                var sb = new StringBuilder();
                sb.Append("<table class='notion-db-table'>");
                sb.Append("<thead><tr>");
                foreach (int index in displayIndices)
                {
                    sb.Append($"<th>{ProcessAndHighlightText(dbTable.Headers[index].Name, keyword)}</th>");
                }
                sb.Append("</tr></thead>");
                sb.Append("<tbody>");
                foreach (var rowCells in dbTable.Rows)
                {
                    // A row is skipped only when every cell's Value is null or converts to an
                    // empty string.
                    bool isEmptyRow = rowCells.All(c => string.IsNullOrEmpty(c.Value?.ToString()));
                    if (!isEmptyRow)
                    {
                        sb.Append("<tr>");
                        foreach (int index in displayIndices)
                        {
                            // Cells are looked up by header index, so each row is expected to have
                            // one cell per header in header order. A shorter row throws, and the
                            // catch below then replaces the whole table with the failure notice.
                            var cellData = rowCells[index];
                            sb.Append("<td>");
                            if (cellData.Type == "files" && !string.IsNullOrEmpty(cellData.Value?.ToString()))
                            {
                                // Files cells carry base64 image data in Value. The MIME type
                                // defaults to image/png, and onerror hides the image if the data
                                // fails to load.
                                string safeMime = string.IsNullOrEmpty(cellData.MimeType) ? "image/png" : cellData.MimeType;
                                sb.Append($"<img src='data:{WebUtility.HtmlEncode(safeMime)};base64,{WebUtility.HtmlEncode(cellData.Value?.ToString())}' class='db-table-icon' onerror='this.style.display=\"none\"' />");
                            }
                            else if (!string.IsNullOrEmpty(cellData.LinkPageId))
                            {
                                string safeKeyword = ProcessAndHighlightText(cellData.Value?.ToString(), keyword);
                                // A link whose value renders as blank gets the fixed label 詳細へ so
                                // that it stays clickable.
                                string displayLabel = string.IsNullOrWhiteSpace(safeKeyword) ? "詳細へ" : safeKeyword;
                                // The page id is escaped for a JavaScript string and then
                                // HTML-encoded, because it sits inside a quoted JS literal within
                                // a double-quoted onclick attribute.
                                string linkPageIdJs = WebUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(cellData.LinkPageId));
                                // Clicking sends the page id to the host through the WebView2
                                // window.chrome.webview.postMessage bridge, and the href does
                                // nothing on its own.
                                sb.Append($"<a href='javascript:void(0)' class='db-table-link' onclick=\"window.chrome.webview.postMessage('{linkPageIdJs}')\">{displayLabel}</a>");
                            }
                            else
                            {
                                sb.Append(ProcessAndHighlightText(cellData.Value?.ToString(), keyword));
                            }
                            sb.Append("</td>");
                        }
                        sb.Append("</tr>");
                    }
                }
                sb.Append("</tbody></table>");
                return sb.ToString();
            }
            catch (Exception)
            {
                // Any failure while parsing or building, including a row shorter than the header
                // list, turns the whole table into this small dashed notice, leaving the rest of
                // the page unaffected.
                return "<div style='color:#999; font-size:0.75em; border:1px dashed #ddd; padding:8px; margin:10px 0;'>※データの表示に失敗しました</div>";
            }
        }
    }
}
