/*
 * Chooses, at construction, the output path for one layout and the work-file paths used while
 * converting it, picking names that do not yet exist on disk. The paths are fixed once built;
 * files created later under the same names are not rechecked.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalnoVo.Export
{
    public class ExportConfigItem
    {
        #region public property
        public string LayoutName { get; private set; }
        public string ResultPath { get; set; }
        public List<string> WorkDataPaths { get; set; }
        #endregion

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="type">file type</param>
        /// <param name="dirPath">result path root</param>
        /// <param name="fileName">result file name</param>
        /// <param name="layoutName">layout name</param>
        public ExportConfigItem(ExportDataType type, string dirPath, string fileName, string layoutName)
        {
            LayoutName = layoutName;
            WorkDataPaths = new List<string>();
            // With fileName "plan" and layout "A" the root is "plan_A"; an empty layout name
            // leaves just "plan".
            string fileNameRoot = string.IsNullOrEmpty(layoutName) ? fileName : fileName + "_" + layoutName;
            ResultPath = Path.Combine(dirPath, fileNameRoot + type.Extension);
            int index = 1;
            // If plan_A.jww exists, the loop tries plan_A_1.jww, then plan_A_2.jww, and stops at
            // the first free name.
            while (File.Exists(ResultPath))
            {
                ResultPath = Path.Combine(dirPath, string.Format("{0}_{1}{2}", fileNameRoot, index, type.Extension));
                index++;
            }

            // The count is clamped to 0..10. A count of 2 gives plan_A_wk1.dwg and plan_A_wk2.dwg,
            // each suffixed _1, _2 and so on if taken.
            int WorkDataCount = Math.Max(0, Math.Min(10, type.WorkDataCount));
            if (WorkDataCount > 0)
            {
                for (int i = 0; i < WorkDataCount; i++)
                {
                    string fileNameWithoutExtension = string.Format("{0}_wk{1}", fileNameRoot, i + 1);
                    // Work files always use the .dwg extension, whatever the export type.
                    string workPath = Path.Combine(dirPath, fileNameWithoutExtension + ".dwg");
                    index = 1; // reset because the root name is changed.
                    while (File.Exists(workPath))
                    {
                        workPath = Path.Combine(dirPath, string.Format("{0}_{1}.dwg", fileNameWithoutExtension, index));
                        index++;
                    }

                    WorkDataPaths.Add(workPath);
                }
            }
        }
        #endregion

    }
}
