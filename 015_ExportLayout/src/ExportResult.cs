/*
 * Collects one success or failure entry per exported layout and answers lookups by layout name.
 * Entries are kept in insertion order. Lookups use the first entry whose name matches by
 * case-sensitive string equality, so a later duplicate name is never returned. ToString builds an
 * indented summary of successful and failed layouts, but only when at least one entry failed.
 */
using System.Collections.Generic;
using System.Linq;

namespace ExportLayout
{
    public class ExportResult
    {
        List<ExportResultItem> _results;

        public ExportResult()
        {
            _results = new List<ExportResultItem>();
        }

        public void AddResult(string layoutName, bool succeeded, string outputPath, string description = "")
        {
            _results.Add(new ExportResultItem(layoutName, succeeded, outputPath, description));
        }

        public string GetOutputPath(string layoutName)
        {
            // An unknown layout name yields an empty string rather than null.
            return _results.FirstOrDefault(o => o.LayoutName.Equals(layoutName))?.OutputPath ?? string.Empty;
        }

        public string GetDescription(string layoutName)
        {
            return _results.FirstOrDefault(o => o.LayoutName.Equals(layoutName))?.Description ?? string.Empty;
        }
        public bool Succeeded()
        {
            // True when at least one entry succeeded, even if others failed; false when nothing
            // has been added.
            return _results.Any(o => o.Succeeded);
        }

        public bool Succeeded(string layoutName)
        {
            // An unknown layout name counts as not succeeded.
            return _results.FirstOrDefault(o => o.LayoutName.Equals(layoutName))?.Succeeded ?? false;
        }

        public IEnumerable<string> LayoutNames { get => _results.Select(o => o.LayoutName); }

        public override string ToString()
        {
            // 失敗がある場合に表示
            if (_results.Any(o => !o.Succeeded))
            {
                var resultMsgs = new List<string>();

                // 成功
                var layoutNames = string.Join("\r\n\r\n", _results.Where(o => o.Succeeded).Select(o => "        " + o.LayoutName));
                if (layoutNames.Length > 0)
                {
                    resultMsgs.Add("    成功:\r\n" + layoutNames);
                }

                // 失敗
                layoutNames = string.Join("\r\n", _results.Where(o => !o.Succeeded).Select(o => "        " + o.LayoutName));
                if (layoutNames.Length > 0)
                {
                    resultMsgs.Add("    失敗:\r\n" + layoutNames);
                }
                // For layout A succeeded and layout B failed, the result is the 成功 heading, an
                // eight-space-indented A, the 失敗 heading and an indented B, each on its own line.
                return string.Join("\r\n", resultMsgs);
            }
            // All entries succeeded, or no entries at all, gives an empty string.
            return string.Empty;
        }
    }

    /// <summary>
    /// Immutable record of one layout's export outcome as stored by ExportResult.
    /// </summary>
    class ExportResultItem
    {
        public string LayoutName { get; private set; }
        public bool Succeeded { get; private set; }
        public string OutputPath { get; private set; }
        public string Description { get; private set; }

        public ExportResultItem(string layoutName, bool succeeded, string outputPath, string description)
        {
            this.LayoutName = layoutName;
            this.Succeeded = succeeded;
            this.OutputPath = outputPath;
            this.Description = description;
        }
    }
}
