/*
 * Draws a table into a caller-supplied metafile with one row per selected standard setting, giving
 * the 80 and 50 proportions and counts summed over that setting's boundaries. The single method
 * first sums counts per setting. It finds the setting in _standardSettings, takes its boundaries
 * from _boundaryList, and looks each boundary's key up in the isopach information array. It then
 * measures every cell's text and stretches all rows to shared column widths and line heights.
 * Last, it draws text and grid lines row by row down from a fixed margin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Brimeto.Vce.ReportEngine;
using GARTEBEX.ViewModel.Helpers;

namespace GARTEBEX.UI.Reports
{
    public partial class FinishedSurfaceReport : ReportBase
    {
        /// <summary>
        /// The only return in the body is true after drawing completes. A row appears only for a
        /// setting that is found in _standardSettings and whose matched boundaries give a nonzero
        /// total, so settings without data are left out rather than shown as zeros.
        /// </summary>
        private bool DrawIsopachDistributionTable(StandardSetting[] settingsToInclude, FinishedSurfaceCalculator.IsopachInformation[] isopachInformation, Metafile metafile)
        {
            // These scratch values are reused for every cell that gets measured.
            string text = default;
            SizeF size = default;
            RectangleF rect = default;
            // Everything drawn through this Graphics is recorded into the metafile; it is disposed
            // just before returning.
            var graphics = Graphics.FromImage(metafile);
            // The title font is used only for the first column and the data font for every other
            // cell, and each cell is measured with the same font it is later drawn with so its
            // rectangle fits the text.
            var dataTitleFont = new Font(StrongTypedStringTable.FinishedSurfaceReport_DistributionTableBigFontName, 8);
            var dataFont = new Font(StrongTypedStringTable.FinishedSurfaceReport_DistributionTableSmallFontName, 9);
            var datas = new List<DistributionLabelSet>();
            foreach (var selection in settingsToInclude)
            {
                // SettingMatch carries the target setting so its instance methods can serve as the
                // single-argument predicates that FindIndex and FindAll require.
                var settingMatch = new SettingMatch();
                settingMatch.targetSetting = selection;
                var index = _standardSettings.FindIndex(new Predicate<StandardSetting>(settingMatch.MatchesSetting));
                // A setting missing from _standardSettings is skipped with no row.
                if (index >= 0)
                {
                    // Counts restart at zero for each setting and accumulate over all of its
                    // boundaries.
                    var in80Count = 0;
                    var in50Count = 0;
                    var totalCount = 0;
                    var entries = _boundaryList.FindAll(new Predicate<KeyValuePair<uint, BoundaryData>>(settingMatch.MatchesBoundary));
                    if (entries.Count > 0)
                    {
                        foreach (var entry in entries)
                        {
                            var serialMatch = new BoundarySerialMatch();
                            serialMatch.serialNumber = entry.Key;
                            // Each boundary key is matched by serial against the isopach entries;
                            // a boundary with no entry adds nothing to any count.
                            var infoIndex = Array.FindIndex(isopachInformation, new Predicate<FinishedSurfaceCalculator.IsopachInformation>(serialMatch.MatchesBoundarySerial));
                            if (infoIndex >= 0)
                            {
                                in80Count += isopachInformation[infoIndex].NumberIn80percentage;
                                in50Count += isopachInformation[infoIndex].NumberIn50percentage;
                                // The denominator counts rejected data as well as vertices. For
                                // example, 100 vertices, 20 rejected and 30 in the 80 count give a
                                // total of 120 and a ratio of 0.25.
                                totalCount += isopachInformation[infoIndex].NumberOfVertices + isopachInformation[infoIndex].RejectedDataCount;
                            }
                        }
                    }
                    // This guard keeps the ratio divisions below from dividing by zero, and it
                    // drops settings whose boundaries had no matching information.
                    if (totalCount != 0)
                    {
                        // Each cell of the row holds its text and a measured width and height, and
                        // the row is added to the list only after all nine cells are filled.
                        DistributionLabelSet row = default(DistributionLabelSet);

                        // The title cell puts the formatted setting title and a fixed caption on
                        // two lines.
                        text = string.Concat(string.Format(global::d.l("", 57778), _standardSettings[index].Title), Environment.NewLine, StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_SettingTitle);
                        size = graphics.MeasureString(text, dataTitleFont);
                        row.title.text = text;
                        // Measured sizes are truncated to int and padded, by 26 for the title and
                        // 37 for data cells, so text keeps clear of the grid lines.
                        row.title.height = (int)size.Height + 26;
                        row.title.width = (int)size.Width + 26;

                        text = StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_NumberIn80PercentageProportion;
                        size = graphics.MeasureString(text, dataFont);
                        row.in80PercentageTitle.text = text;
                        row.in80PercentageTitle.height = (int)size.Height + 37;
                        row.in80PercentageTitle.width = (int)size.Width + 37;

                        text = StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_NumberIn50PercentageProportion;
                        size = graphics.MeasureString(text, dataFont);
                        row.in50PercentageTitle.text = text;
                        row.in50PercentageTitle.height = (int)size.Height + 37;
                        row.in50PercentageTitle.width = (int)size.Width + 37;

                        // Casting to double avoids integer division, so 30 of 120 gives 0.25
                        // rather than 0 before it is formatted.
                        double ratio = ((double)in80Count) / ((double)totalCount);
                        text = ratio.ToString(global::d.l("", 61116));
                        size = graphics.MeasureString(text, dataFont);
                        row.in80Percentage.text = text;
                        row.in80Percentage.height = (int)size.Height + 37;
                        row.in80Percentage.width = (int)size.Width + 37;

                        ratio = ((double)in50Count) / ((double)totalCount);
                        text = ratio.ToString(global::d.l("", 61116));
                        size = graphics.MeasureString(text, dataFont);
                        row.in50Percentage.text = text;
                        row.in50Percentage.height = (int)size.Height + 37;
                        row.in50Percentage.width = (int)size.Width + 37;

                        text = StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_NumberIn80percentage;
                        size = graphics.MeasureString(text, dataFont);
                        row.in80title.text = text;
                        row.in80title.height = (int)size.Height + 37;
                        row.in80title.width = (int)size.Width + 37;

                        text = StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_NumberIn50percentage;
                        size = graphics.MeasureString(text, dataFont);
                        row.in50title.text = text;
                        row.in50title.height = (int)size.Height + 37;
                        row.in50title.width = (int)size.Width + 37;

                        text = String.Format(global::d.l("", 57778), in80Count);
                        size = graphics.MeasureString(text, dataFont);
                        row.in80number.text = text;
                        row.in80number.height = (int)size.Height + 37;
                        row.in80number.width = (int)size.Width + 37;

                        text = String.Format(global::d.l("", 57778), in50Count);
                        size = graphics.MeasureString(text, dataFont);
                        row.in50number.text = text;
                        row.in50number.height = (int)size.Height + 37;
                        row.in50number.width = (int)size.Width + 37;
                        // Count cells take their label's height and the title spans both lines,
                        // but these per-row heights are replaced by the shared values computed
                        // below.
                        row.in80number.height = row.in80title.height;

                        row.in50number.height = row.in50title.height;
                        row.title.height = row.in80title.height + row.in50title.height;
                        datas.Add(row);
                    }
                }
            }
            // Every cell's text is centred both horizontally and vertically within its rectangle.
            var stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // Every width and height is a maximum over all rows, so all rows share one grid.
            var titleWidth = datas.Max(x => x.title.width);
            var in50TitleHeight = datas.Max(x => x.in50title.height);
            // The 50 line's height is the larger of the tallest 50 count label and the tallest 50
            // proportion label. The value and number cells are not included, and the 80 line below
            // works the same way.
            var in50Height = (in50TitleHeight > datas.Max(x => x.in50PercentageTitle.height)) ? datas.Max(x => x.in50title.height) : datas.Max(x => x.in50PercentageTitle.height);
            var in80TitleHeight = datas.Max(x => x.in80title.height);
            var in80Height = (in80TitleHeight > datas.Max(x => x.in80PercentageTitle.height)) ? datas.Max(x => x.in80title.height) : datas.Max(x => x.in80PercentageTitle.height);
            var in80PercentageTitleWidth = datas.Max(x => x.in80PercentageTitle.width);
            // Each column shared by the 80 and 50 lines takes the wider of the two maxima. For
            // example, label widths of 140 and 150 give both labels 150.
            var percentageTitleWidth = (in80PercentageTitleWidth < datas.Max(x => x.in50PercentageTitle.width)) ? datas.Max(x => x.in50PercentageTitle.width) : datas.Max(x => x.in80PercentageTitle.width);
            var in80PercentageWidth = datas.Max(x => x.in80Percentage.width);
            var percentageWidth = (in80PercentageWidth < datas.Max(x => x.in50Percentage.width)) ? datas.Max(x => x.in50Percentage.width) : datas.Max(x => x.in80Percentage.width);
            var in80TitleWidth = datas.Max(x => x.in80title.width);
            var countTitleWidth = (in80TitleWidth < datas.Max(x => x.in50title.width)) ? datas.Max(x => x.in50title.width) : datas.Max(x => x.in80title.width);
            var in80NumberWidth = datas.Max(x => x.in80number.width);
            var countWidth = (in80NumberWidth < datas.Max(x => x.in50number.width)) ? datas.Max(x => x.in50number.width) : datas.Max(x => x.in80number.width);
            // Each row is copied out, given the shared sizes, and stored back.
            for (var i = 0; i < datas.Count(); i++)
            {
                var data = datas[i];
                data.title.width = titleWidth;
                data.in80PercentageTitle.width = percentageTitleWidth;
                data.in50PercentageTitle.width = percentageTitleWidth;
                data.in80Percentage.width = percentageWidth;
                data.in50Percentage.width = percentageWidth;
                data.in80title.width = countTitleWidth;
                data.in50title.width = countTitleWidth;
                data.in80number.width = countWidth;
                data.in50number.width = countWidth;
                data.in50PercentageTitle.height = in50Height;
                data.in50Percentage.height = in50Height;
                data.in50title.height = in50Height;
                data.in50number.height = in50Height;
                data.in80PercentageTitle.height = in80Height;
                data.in80Percentage.height = in80Height;
                data.in80title.height = in80Height;
                data.in80number.height = in80Height;
                // The title cell spans both lines, so its height is the sum of the two line
                // heights.
                data.title.height = in50Height + in80Height;
                datas[i] = data;
            }
            // The top rule is drawn only once, because each row's bottom line also serves as the
            // top of the next row.
            bool isFirstRow = true;
            int top, left;
            // Drawing starts at a margin of 23 units from the top-left corner.
            top = left = 23;
            foreach (var data in datas)
            {
                // From left to right the columns are title, proportion label, proportion value,
                // count label and count number, with the 80 line on top and the 50 line below it.
                rect = new RectangleF((float)left, (float)top, (float)data.title.width, (float)data.title.height);
                graphics.DrawString(data.title.text, dataTitleFont, Brushes.Black, rect, stringFormat);
                rect = new RectangleF((float)(left + data.title.width), (float)top, (float)data.in80PercentageTitle.width, (float)data.in80PercentageTitle.height);
                graphics.DrawString(data.in80PercentageTitle.text, dataFont, Brushes.Black, rect, stringFormat);
                rect = new RectangleF((float)(left + data.title.width + data.in80PercentageTitle.width), (float)top, (float)data.in80Percentage.width, (float)data.in80Percentage.height);
                graphics.DrawString(data.in80Percentage.text, dataFont, Brushes.Black, rect, stringFormat);
                // The 50 line starts lower by the height of the 80 line.
                rect = new RectangleF((float)(left + data.title.width), (float)(top + data.in80PercentageTitle.height), (float)data.in50PercentageTitle.width, (float)data.in50PercentageTitle.height);
                graphics.DrawString(data.in50PercentageTitle.text, dataFont, Brushes.Black, rect, stringFormat);
                rect = new RectangleF((float)(left + data.title.width + data.in50PercentageTitle.width), (float)(top + data.in80PercentageTitle.height), (float)data.in50Percentage.width, (float)data.in50Percentage.height);
                graphics.DrawString(data.in50Percentage.text, dataFont, Brushes.Black, rect, stringFormat);
                rect = new RectangleF((float)(left + data.title.width + data.in80PercentageTitle.width + data.in80Percentage.width), (float)top, (float)data.in80title.width, (float)data.in80title.height);
                graphics.DrawString(data.in80title.text, dataFont, Brushes.Black, rect, stringFormat);
                rect = new RectangleF((float)(left + data.title.width + data.in80PercentageTitle.width + data.in80Percentage.width + data.in80title.width), (float)top, (float)data.in80number.width, (float)data.in80number.height);
                graphics.DrawString(data.in80number.text, dataFont, Brushes.Black, rect, stringFormat);
                // The 50 cells are positioned from 50-line widths, which were made equal to the
                // 80-line widths above, so the columns line up.
                rect = new RectangleF((float)(left + data.title.width + data.in50PercentageTitle.width + data.in50Percentage.width), (float)(top + data.in80title.height), (float)data.in50title.width, (float)data.in50title.height);
                graphics.DrawString(data.in50title.text, dataFont, Brushes.Black, rect, stringFormat);
                rect = new RectangleF((float)(left + data.title.width + data.in50PercentageTitle.width + data.in50Percentage.width + data.in50title.width), (float)(top + data.in80title.height), (float)data.in50number.width, (float)data.in50number.height);
                graphics.DrawString(data.in50number.text, dataFont, Brushes.Black, rect, stringFormat);

                // The right edge is the sum of all five column widths.
                var right = left + data.title.width + data.in80title.width + data.in80number.width + data.in80PercentageTitle.width + data.in80Percentage.width;
                var bottom = top + data.in80title.height + data.in50title.height;
                if (isFirstRow)
                {
                    graphics.DrawLine(Pens.Black, left, top, right, top);
                    isFirstRow = false;
                }
                // Vertical rules are drawn at the left edge, after the title, after the proportion
                // label, after the proportion value, after the count label and at the right edge.
                graphics.DrawLine(Pens.Black, left, top, left, bottom);
                graphics.DrawLine(Pens.Black, left + data.title.width, top, left + data.title.width, bottom);
                graphics.DrawLine(Pens.Black, left + data.title.width + data.in80PercentageTitle.width, top, left + data.title.width + data.in80PercentageTitle.width, bottom);
                graphics.DrawLine(Pens.Black, left + data.title.width + data.in80PercentageTitle.width + data.in80Percentage.width, top, left + data.title.width + data.in80PercentageTitle.width + data.in80Percentage.width, bottom);
                graphics.DrawLine(Pens.Black, right, top, right, bottom);
                // The horizontal split between the 80 and 50 lines starts after the title column,
                // which keeps the title as one merged cell.
                graphics.DrawLine(Pens.Black, left + data.title.width, top + data.in80title.height, right, top + data.in80title.height);
                graphics.DrawLine(Pens.Black, left + data.title.width + data.in80PercentageTitle.width + data.in80Percentage.width + data.in80title.width, top, left + data.title.width + data.in80PercentageTitle.width + data.in80Percentage.width + data.in80title.width, bottom);
                graphics.DrawLine(Pens.Black, left, bottom, right, bottom);
                // The next row begins at this row's bottom line.
                top += data.in80title.height + data.in50title.height;
            }
            // Only the Graphics is disposed here; the metafile itself remains with the caller.
            graphics.Dispose();
            return true;
        }
    }
}
