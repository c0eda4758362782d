using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Brimeto.DiskIO;   // for TemporalDirectory
using Brimeto.Sdk.Geometry;
using Brimeto.Vce.ReportEngine;
using GARTEBEX.ViewModel.Helpers;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// Implements a construction report which contains prepared surface information for use with machine control.
    /// </summary>
    public partial class FinishedSurfaceReport : ReportBase
    {
        #region private functions

        /// <summary>
        /// Draw and save an emf string image
        /// </summary>
        /// <param name="text">text to write</param>
        /// <param name="fileName">the emf file to write into</param>
        /// <returns>true for no error, false if any occured</returns>
        private bool DrawAndSaveString(string text, string fileName)
        {
            Bitmap bogusImage = new Bitmap(1, 1);

            Graphics g;
            IntPtr ptr;
            Metafile metafile;
            {
                g = Graphics.FromImage(bogusImage);
                ptr = g.GetHdc();

                metafile = new Metafile(fileName, ptr, EmfType.EmfOnly);
            }
            g.ReleaseHdc(ptr);

            //write into the emf
            bool success = DrawStringIntoMetafile(text, metafile);

            metafile.Dispose();
            g.Dispose();
            bogusImage.Dispose();

            return success;
        }

        private bool DrawStringIntoMetafile(String text, Metafile metafile)
        {
            Graphics outGraphics = Graphics.FromImage(metafile);
            Font font = new Font(StrongTypedStringTable.FinishedSurfaceReport_HighlightBoundaryFontName, 10);

            SizeF textSize = outGraphics.MeasureString(text, font);

            //draw the rect
            float offset = textSize.Height / 3f;
            float height = textSize.Height * 1.4f;
            float legendWidth = height * 7f;
            outGraphics.DrawRectangle(new Pen(m_boundaryColor, 1.7f), offset, offset, legendWidth, height);

            //draw the text
            RectangleF textRect = new RectangleF(offset + legendWidth + offset, offset, textSize.Width, height);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;

            outGraphics.DrawString(text, font, Brushes.Black, textRect, format);

            outGraphics.Dispose();

            return true;
        }

        /// <summary>
        /// Sets the emf strings for the Excel Report Writer
        /// </summary>
        /// <param name="excelWriter">Excel Report Writer (emf strings get stored in this object baked into images)</param>
        /// <param name="specialAreaWarningImagePath">the image file with the string</param>
        private void SetSpecialAreaWarningString(ExcelReportWriter excelWriter, string specialAreaWarningImagePath)
        {
            excelWriter.SetSingleImage(8, specialAreaWarningImagePath);
        }

        private void AddSpecialLegendInExcel(ExcelReportWriter excelWriter, StandardSetting[] standardSettings, FinishedSurfaceCalculator.IsopachInformation[] infos)
        {
            string fileName = TemporalDirectory.GetTempFileName("SpecialWarning", ".emf");
            if (DrawAndSaveSpecialLegend(standardSettings, infos, fileName))
            {
                try
                {
                    //write into the excel
                    SetLogo(excelWriter, fileName);

                }
                finally
                {
                    if (File.Exists(fileName))
                        File.Delete(fileName);
                }
            }
        }

        private bool DrawAndSaveSpecialLegend(StandardSetting[] standardSettings, FinishedSurfaceCalculator.IsopachInformation[] infos, string fileName)
        {
            Bitmap bogusImage = new Bitmap(1, 1);

            Graphics g;
            IntPtr ptr;
            Metafile metafile;
            {
                g = Graphics.FromImage(bogusImage);
                ptr = g.GetHdc();

                metafile = new Metafile(fileName, ptr, EmfType.EmfOnly);
            }
            g.ReleaseHdc(ptr);

            //write into the emf
            bool success = DrawIsopachDistributionTable(standardSettings, infos, metafile);

            metafile.Dispose();
            g.Dispose();
            bogusImage.Dispose();

            return success;
        }

        #endregion
    }
}
