/*
 * Holds the viewports of one layout, keyed by viewport number, and turns them into a command
 * script. The script opens the work file, emits a command and the layout name once for each
 * viewport numbered above 1, then saves the file back to the same path. Nothing is emitted unless
 * such a viewport exists.
 */
using System.Collections.Generic;
using System.Linq;

namespace ExportLayout
{
    public class LayoutModel
    {
        /// <summary>
        /// Keyed by ViewportModel.Number, so at most one viewport is kept per number.
        /// </summary>
        private Dictionary<int, ViewportModel> _viewports;

        public string LayoutName { get; private set; }
        public string WorkFilePath { get; private set; }
        
        public IEnumerable<ViewportModel> Viewports { get { return _viewports.Values; } }
        /// <summary>
        /// Filtered lazily, so the WillExport flags are read each time this is enumerated.
        /// </summary>
        public IEnumerable<ViewportModel> ValidViewports => _viewports.Values.Where(o => o.WillExport);
        
        public bool HasViewports => _viewports.Any(o => o.Key > 1);
        
        public LayoutModel(string layoutName, string workFilePath)
        {
            LayoutName = layoutName;
            WorkFilePath = workFilePath;
            _viewports = new Dictionary<int, ViewportModel>();
        }

        public void AddViewport(ViewportModel viewport)
        {
            // A second viewport with the same number replaces the first.
            _viewports[viewport.Number] = viewport;
        }
        
        public string GenerateScript()
        {
            var lines = new List<string>();

            if (HasViewports)
            {
                lines.Add($"_OPEN \"{WorkFilePath}\"");
                // With viewports 1, 2 and 3 this emits two command/name pairs, for 2 and 3.
                foreach (var pair in _viewports.Where(o => o.Key > 1))
                {
                    lines.Add("RALNOVOEDITLAYOUT2");
                    lines.Add(LayoutName ?? "");
                }

                lines.Add("_SAVEAS 2013");
                lines.Add($"\"{WorkFilePath}\"");
                lines.Add("Y");
            }

            // Yields an empty string when HasViewports is false.
            return string.Join("\r\n", lines);
        }
    }
}
