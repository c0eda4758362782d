/*
 * Finishes and releases the spreadsheet document held by ExcelReportWriter, and supplies static
 * helpers that write one field per row while advancing a row counter owned by the caller. Save
 * runs the protected-report configuration and CloseMergeCells before saving the workbook,
 * NonProtectSave only saves, and Close drops the current-sheet state and disposes the document.
 * The two static probes report whether an .xlsx file can be created in a temporary directory and
 * whether Excel can be started through COM, returning false instead of throwing on failure.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Runtime.CompilerServices;
using DocFX = DocumentFormat.OpenXml;
using System.IO;
using Microsoft.CSharp.RuntimeBinder;
using Brimeto.DiskIO;

namespace GARTEBEX.UI.Reports
{
    internal partial class ExcelReportWriter : IDisposable
    {
        /// <summary>
        /// Save data to spreed sheets
        /// </summary>
        public void Save()
        {

            // These two calls run before the null check below, so they run even when no document
            // is open.
            ConfigurationForProtectedExcelReport();

            this.CloseMergeCells();
            // The document is null after Close, so Save after Close writes nothing.
            if (mSpreadsheetDocument != null)
            {
                mSpreadsheetDocument.WorkbookPart.Workbook.Save();
            }
        }

        /// <summary>
        /// Saves without the protection configuration or the merge step, and ignores a null
        /// document.
        /// </summary>
        public void NonProtectSave()
        {
            if (mSpreadsheetDocument != null)
            {
                mSpreadsheetDocument.WorkbookPart.Workbook.Save();
            }
        }

        /// <summary>
        /// Save data to spreed sheets
        /// </summary>
        public void Close()
        {
            // Clears the current-sheet references first so the writer keeps none into the package
            // it is about to dispose.
            mCurReportMerges = null;
            mCurReportWsp = null;
            mCurReportSheet = null;
            if (mSpreadsheetDocument != null)
            {
                mSpreadsheetDocument.Dispose();
                // Nulling makes repeated Close, Save and NonProtectSave calls skip the document.
                mSpreadsheetDocument = null;
            }
        }

        #region Internal helper methods

        /// <summary>
        /// The field name is the base name plus the index, so "Qty" with index 3 gives "Qty3". The
        /// layout and value go to the current row, then rowSeq is post-incremented, so 5 becomes 6.
        /// </summary>
        internal static void SetValue(ExcelReportWriter writer, ref int rowSeq, string fieldName, int index, string value)
        {
            writer.AddSingleFieldLayout(rowSeq, new FieldData(fieldName + index.ToString()));
            writer.SetSingleValue(rowSeq++, value);
        }
        internal static void SetValue(ExcelReportWriter writer, ref int rowSeq, string fieldName, int index, object value)
        {
            // The object is turned into text with ToString, which throws on a null value.
            SetValue(writer, ref rowSeq, fieldName, index, value.ToString());
        }
        /// <summary>
        /// decimalPlaces defaults to -1 and is passed unchanged to SetSingleValue.
        /// </summary>
        internal static void SetNumberValue(ExcelReportWriter writer, ref int rowSeq, string fieldName, int index, double value, int decimalPlaces = -1)
        {
            writer.AddSingleFieldLayout(rowSeq, new FieldData(fieldName + index.ToString()));
            writer.SetSingleValue(rowSeq++, value, decimalPlaces);
        }

        /// <summary>
        /// Writes two consecutive rows with the same index, advancing rowSeq by two, for example
        /// from 5 to 7.
        /// </summary>
        internal static void SetPairValue(ExcelReportWriter writer, ref int rowSeq, string fieldName1, string fieldName2, int index, string value1, string value2)
        {
            SetValue(writer, ref rowSeq, fieldName1, index, value1);
            SetValue(writer, ref rowSeq, fieldName2, index, value2);
        }
        internal static void SetPairValue(ExcelReportWriter writer, ref int rowSeq, string fieldName1, string fieldName2, int index, string value1, object value2)
        {
            SetValue(writer, ref rowSeq, fieldName1, index, value1);
            SetValue(writer, ref rowSeq, fieldName2, index, value2);
        }

        /// <summary>
        /// Follows the SetValue row pattern, but uses the report layout and adds a new cell to the
        /// caller's Row, passed by ref, typed as CellValues.String.
        /// </summary>
        internal static void SetValueWithNewRow(ExcelReportWriter writer, ref int rowSeq, string fieldName, int index, string value, ref Row r)
        {
            writer.AddReportFieldLayout(rowSeq, new FieldData(fieldName + index.ToString()));
            writer.SetReportValueWithNewCell(rowSeq++, value, ref r, DocFX.Spreadsheet.CellValues.String);
        }

        internal static void SetValueWithNewRow(ExcelReportWriter writer, ref int rowSeq, string fieldName, int index, double value, ref Row r)
        {
            writer.AddReportFieldLayout(rowSeq, new FieldData(fieldName + index.ToString()));
            writer.SetReportValueWithNewCell(rowSeq++, value, ref r);
        }

        /// <summary>
        /// Takes the number as text but marks the cell CellValues.Number, so it is stored as a
        /// numeric cell.
        /// </summary>
        internal static void SetNumberValueWithNewRow(ExcelReportWriter writer, ref int rowSeq, string fieldName, int index, string value, ref Row r)
        {
            writer.AddReportFieldLayout(rowSeq, new FieldData(fieldName + index.ToString()));
            writer.SetReportValueWithNewCell(rowSeq++, value, ref r, DocFX.Spreadsheet.CellValues.Number);

        }

        /// <summary>
        /// Can(True)/Can not(False) write an Excel file
        /// </summary>
        public static bool IsWritableExcel()
        {
            try
            {
                // The finally below deletes this probe file whether creation succeeded or threw.
                string temporaryFilePath = TemporalDirectory.GetTempFileName("IsWritableExcelFile_", ".xlsx");
                try
                {
                    using (var doc = SpreadsheetDocument.Create(temporaryFilePath, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
                    {
                        // Closes the package before returning; the using block disposes it again
                        // on exit.
                        doc.Dispose();

                        return true;
                    }
                }
                finally
                {
                    if (File.Exists(temporaryFilePath) == true)
                    {
                        File.Delete(temporaryFilePath);
                    }
                }

            }
            catch
            {
            }

            // Reached only after the empty catch has swallowed an exception, including one thrown
            // by the cleanup.
            return false;
        }

        /// <summary>
        /// Can(True)/Can not(False) convert to Pdf file
        /// Convertable condition : Office2007 or later 
        ///                         -> No problem where office version is 32-bit or 64-bit
        /// </summary>
        public static bool IsConvertableToPdf()
        {
            bool ret = false;

            try
            {
                dynamic oApp = null;

                try
                {
                    // Support 32bit/64bit OS
                    oApp = Activator.CreateInstance(
                        Type.GetTypeFromProgID("Excel.Application"));

                    oApp.Visible = false;
                    oApp.DisplayAlerts = false;

                    // Excel quits at once, since only whether it can be started is being tested.
                    oApp.Quit();

                    // Nulling after Quit keeps the finally from quitting twice; if a step above
                    // throws, the finally quits the instance that is still set.
                    oApp = null;

                    ret = true;
                }
                finally
                {
                    if (oApp != null)
                    {
                        oApp.Quit();
                    }
                    // Asks the runtime to collect so the COM wrapper for the Excel instance can be
                    // released.
                    GC.Collect();
                }
            }
            catch
            {
                // Any failure gives false, including an unregistered ProgID, where
                // GetTypeFromProgID returns null and CreateInstance throws.
                return false;
            }

            return ret;
        }
        #endregion
    }
}
