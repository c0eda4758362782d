/*
 * Builds the Agreed Weather Condition Days worksheet as one top-to-bottom pass. It names and
 * colours the tab, puts a merged title in A1:C1, and in non-point mode inserts a summary table for
 * each earth-moving phase that has rows. Below that it writes header rows in columns A–C and
 * stacked sections in columns E–G: a calculated-inputs caption, the stripping phase, optional
 * replacement and excess phases, and the detailed inputs. A single cursor, rowNumber, runs through
 * the whole method; each Insert* helper receives it and returns the row where the next block
 * should continue. Every later block depends on those returned values, so the sections must stay
 * in this order.
 */
using System;
using System.Runtime;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using Brimeto.Sdk;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.RawData.XS;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Units;
using Brimeto.Vce.UI.ErrorReporting;
using Brimeto.Vce.UI.TakeoffProjects;
using Range = Microsoft.Office.Interop.Excel.Range;
namespace Takeoff.Reports
{
    public partial class ExcelReport 
    {
         // formats the sheet for the Agreed Weather Condition Days
        private void FormatAgreedWeatherConditionDaysReportSheet( Worksheet xlWorkSheet )
        {
            // The localized label goes through GetValidWorksheetName before it is assigned, so the
            // raw resource text never goes straight into Name.
            xlWorkSheet.Name = GetValidWorksheetName( AssemblyContext.GetResourceString( @"Label_Report_AgreedWeatherConditionDays", true ) );
            // Excel interop takes colours as OLE integers, so the dark grey (52, 52, 52) is
            // converted with ColorTranslator.ToOle.
            xlWorkSheet.Tab.Color = ColorTranslator.ToOle( System.Drawing.Color.FromArgb( 52, 52, 52 ) );
            // Merging A1:C1 makes the title span the three left-hand columns that later hold the
            // Assumptions, No. of days and Remarks headers.
            Range range = xlWorkSheet.get_Range( @"A1", @"C1" );
            range.Merge( Type.Missing );
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            range.Font.Bold = true;
            // The size is raised by 2 points from the current font size, not set to a fixed value.
            range.Font.Size += 2;
            range.Borders[ XlBordersIndex.xlInsideHorizontal ].Weight = XlBorderWeight.xlThick;
            // After the merge, the title text is written to A1, the top-left cell of the merged
            // area, which holds the merged value.
            range = xlWorkSheet.get_Range( @"A1", Type.Missing );
            SetResourceTextToRange( range, @"Label_Report_AgreedWeatherConditionDays" );

            String selectedRange;
            // The cursor starts at row 3, leaving row 2 blank under the title. When IsPoint is
            // true it stays at 3, so the calculated-inputs caption lands in E3:G3, the headers and
            // stripping title in row 4, the stripping column headers in row 5, and the stripping
            // table starts at row 6.
            long rowNumber = 3;
            // The phase summary tables are only added when IsPoint is false, and each one only if
            // its data table has at least one row.
            if ( IsPoint == false )
            {
                if ( _reportDataSet.TopsoilStripping.Rows.Count > 0 )
                {
                    selectedRange  = AssemblyContext.GetResourceString( @"Title_Report_StrippingPhase", true );
                    // The localized phase title goes in as the table heading, starting in column
                    // A. The helper's return value replaces the cursor, and the following +1 moves
                    // the next block one row further down.
                    rowNumber = InsertEarthMovingSummaryTable( xlWorkSheet, selectedRange, rowNumber,
                                                              @"A", _reportDataSet.TopsoilStripping, false );
                    rowNumber +=1;
                }
                if ( _reportDataSet.TopsoilReplacement.Rows.Count > 0 )
                {
                    selectedRange = AssemblyContext.GetResourceString( @"Title_Report_ReplacementPhase", true );
                    rowNumber = InsertEarthMovingSummaryTable( xlWorkSheet, selectedRange, rowNumber,
                                                               @"A", _reportDataSet.TopsoilReplacement, false );
                    rowNumber +=1;
                }
            }
            
            // calculated inputs
            String currentRange = rowNumber.ToString();
            // The caption spans E:G on the current row, so the right-hand block begins on the same
            // row as the first content after any summary tables.
            Range topRange = ( Range ) xlWorkSheet.get_Range( @"E" + rowNumber.ToString(), @"G" + rowNumber.ToString() );
            topRange.Interior.Color = AssumptionsColor;
            topRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            topRange.Font.Bold = true;
            topRange.Font.Size++;
            topRange.Merge( Type.Missing );
            SetToBordersOutlineThick( topRange );
            // Text for the merged E:G caption is written to its first cell, E.
            range = ( Range ) xlWorkSheet.get_Range( @"E" + currentRange, Type.Missing );
            string calculatedInputLabel =  AssemblyContext.GetResourceString( @"Header_Report_AdditionalCalculatedInputs", true );
            // The null check comes first, so a null AOIs collection falls through to the default
            // label instead of reading Count. Any AOIs at all switch to the "for all AOIs"
            // wording.
            if ( _reportDataSet.AOIs != null && _reportDataSet.AOIs.Count > 0 )
            {
                    calculatedInputLabel = AssemblyContext.GetResourceString( @"Label_Report_AdditionalCalculatedInputsForAllAOIs", true );
            }
            // The caption ends with ": ", the volume unit abbreviation from the units format
            // dictionary, and a full stop.
            calculatedInputLabel += @": " + _unitsFormatDictionary.VolumeAbbreviation() + @".";
            SetCurrentValueTextToRange( range, calculatedInputLabel );
            SetToBordersOutlineThick( range );
            // Moving down one row puts the A–C column headers and the stripping-phase title on the
            // same row.
            rowNumber++;

            // assumptions
            currentRange = rowNumber.ToString();
            // The Assumptions header switches to its "for all AOIs" wording under the same AOIs
            // condition as the caption above.
            range = ( Range ) xlWorkSheet.get_Range( @"A" + currentRange, Type.Missing );
            range.Font.Bold = true;
            range.Font.Size++;
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            range.Borders[ XlBordersIndex.xlInsideHorizontal ].Weight = XlBorderWeight.xlThick;
            if ( _reportDataSet.AOIs != null && _reportDataSet.AOIs.Count > 0 )
            {
                SetResourceTextToRange( range, @"Header_Report_AssumptionsForAllAOIs" );
            }
            else
            {
                SetResourceTextToRange( range, @"Header_Report_Assumptions" );
            }

            // number of days
            currentRange = rowNumber.ToString();
            // rowNumber has not changed since the Assumptions header, so this header sits beside
            // it in column B.
            range = ( Range ) xlWorkSheet.get_Range( @"B" + currentRange, Type.Missing );
            range.Font.Bold = true;
            range.Font.Size++;
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            SetResourceTextToRange( range, @"Header_Report_NoOfDays" );
            range.Borders[ XlBordersIndex.xlInsideHorizontal ].Weight = XlBorderWeight.xlThick;

            //remarks
            currentRange = rowNumber.ToString();
            // The Remarks header completes the three-column header row in column C.
            range = ( Range ) xlWorkSheet.get_Range( @"C" + currentRange, Type.Missing );
            range.Font.Bold = true;
            range.Font.Size++;
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            SetResourceTextToRange( range, @"Header_Report_Remarks" );
            range.Borders[ XlBordersIndex.xlInsideHorizontal ].Weight = XlBorderWeight.xlThick;

            // stripping phase
            range = ( Range ) xlWorkSheet.get_Range( @"E" + rowNumber.ToString(), @"G" + rowNumber.ToString() );
            range.Interior.Color = AssumptionsColor;
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            range.Font.Bold = true;
            range.Font.Size++;
            range.Merge( Type.Missing );
            SetResourceTextToRange( range, @"Title_Report_StrippingPhase" );
            SetToBordersOutlineThick( range );
            // The next row holds the stripping column headers for area, depth and volume in E, F
            // and G.
            rowNumber += 1;
            currentRange = rowNumber.ToString();

            range = ( Range ) xlWorkSheet.get_Range( @"E" + currentRange, Type.Missing );
            range.Font.Bold = true;
            range.Font.Size++;
            // The area header is the only one here with its own font colour. The depth and volume
            // headers use the volume and topsoil fills, in the opposite order from the replacement
            // and excess sections.
            range.Font.Color = StrippingHeaderFontColor;
            range.Interior.Color = StrippingHeaderColor;
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            SetToBordersOutlineThick( range );
            SetResourceTextToRange( range, @"Header_Report_StrippingArea" );

            range = ( Range ) xlWorkSheet.get_Range( @"F" + currentRange, Type.Missing );
            range.Font.Bold = true;
            range.Font.Size++;
            range.Interior.Color = VolumeHeaderColor;
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            SetToBordersOutlineThick( range );
            SetResourceTextToRange( range, @"Header_Report_StrippingDepth" );

            range = ( Range ) xlWorkSheet.get_Range( @"G" + currentRange, Type.Missing );
            range.Font.Bold = true;
            range.Font.Size++;
            range.Interior.Color = TopsoilHeaderColor;
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            SetToBordersOutlineThick( range );
            SetResourceTextToRange( range, @"Header_Report_StrippingVolume" );
            rowNumber += 1;
            // Unlike the replacement and excess sections, the stripping section is always written.
            // The table starts on the row after its headers with start columns A and E, and its
            // returned row becomes the new cursor.
            rowNumber = InsertTopsoilStrippingVolumeTable( xlWorkSheet, rowNumber, @"A", @"E" );

            // replacement phase
            if ( _reportDataSet.TopsoilVolumeReplacement.Count > 0 )
            {
                // Moving down one row first starts the section below the previous table's returned
                // row.
                rowNumber += 1;
                currentRange = rowNumber.ToString();
                range = ( Range ) xlWorkSheet.get_Range( @"A" + rowNumber.ToString(), @"C" + rowNumber.ToString() );
                // A thick top edge on A:C marks where this section starts in the left-hand
                // columns, on the same row as the section title in E:G.
                range.Borders[ XlBordersIndex.xlEdgeTop ].Weight = XlBorderWeight.xlThick;
                range = ( Range ) xlWorkSheet.get_Range( @"E" + rowNumber.ToString(), @"G" + rowNumber.ToString() );
                range.Interior.Color = AssumptionsColor;
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                range.Font.Bold = true;
                range.Font.Size++;
                range.Merge( Type.Missing );
                SetResourceTextToRange( range, @"Title_Report_ReplacementPhase" );
                SetToBordersOutlineThick( range );
                rowNumber += 1;
                currentRange = rowNumber.ToString();

                // Replacement uses the topsoil fill and font colour for the area header, the
                // topsoil fill for depth and the volume fill for volume. Excess repeats this
                // pattern.
                range = ( Range ) xlWorkSheet.get_Range( @"E" + currentRange, Type.Missing );
                range.Font.Bold = true;
                range.Font.Size++;
                range.Font.Color = TopsoilHeaderFontColor;
                range.Interior.Color = TopsoilHeaderColor;
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                SetToBordersOutlineThick( range );
                SetResourceTextToRange( range, @"Header_Report_ReplacementArea" );

                range = ( Range ) xlWorkSheet.get_Range( @"F" + currentRange, Type.Missing );
                range.Font.Bold = true;
                range.Font.Size++;
                range.Interior.Color = TopsoilHeaderColor;
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                SetToBordersOutlineThick( range );
                SetResourceTextToRange( range, @"Header_Report_Depth" );

                range = ( Range ) xlWorkSheet.get_Range( @"G" + currentRange, Type.Missing );
                range.Font.Bold = true;
                range.Font.Size++;
                range.Interior.Color = VolumeHeaderColor;
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                SetToBordersOutlineThick( range );
                SetResourceTextToRange( range, @"Header_Report_Volume" );
                rowNumber += 1;
                // As with stripping, the table begins just below its headers and the helper's
                // return value replaces the cursor.
                rowNumber = InsertTopsoilReplacementVolumeTable( xlWorkSheet, rowNumber, @"A", @"E" );
            }

            // excess topsoil
            if ( _reportDataSet.TopsoilVolumeExcess.Count > 0 )
            {
                rowNumber += 1;
                currentRange = rowNumber.ToString();
                range = ( Range ) xlWorkSheet.get_Range( @"A" + rowNumber.ToString(), @"C" + rowNumber.ToString() );
                range.Borders[ XlBordersIndex.xlEdgeTop ].Weight = XlBorderWeight.xlThick;
                range = ( Range ) xlWorkSheet.get_Range( @"E" + rowNumber.ToString(), @"G" + rowNumber.ToString() );
                range.Interior.Color = AssumptionsColor;
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                range.Font.Bold = true;
                range.Font.Size++;
                range.Merge( Type.Missing );
                SetResourceTextToRange( range, @"Title_Report_ExcessPhase" );
                SetToBordersOutlineThick( range );
                rowNumber += 1;
                currentRange = rowNumber.ToString();

                range = ( Range ) xlWorkSheet.get_Range( @"E" + currentRange, Type.Missing );
                range.Font.Bold = true;
                range.Font.Size++;
                range.Font.Color = TopsoilHeaderFontColor;
                range.Interior.Color = TopsoilHeaderColor;
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                SetToBordersOutlineThick( range );
                SetResourceTextToRange( range, @"Header_Report_ExcessArea" );

                range = ( Range ) xlWorkSheet.get_Range( @"F" + currentRange, Type.Missing );
                range.Font.Bold = true;
                range.Font.Size++;
                range.Interior.Color = TopsoilHeaderColor;
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                SetToBordersOutlineThick( range );
                SetResourceTextToRange( range, @"Header_Report_Depth" );

                range = ( Range ) xlWorkSheet.get_Range( @"G" + currentRange, Type.Missing );
                range.Font.Bold = true;
                range.Font.Size++;
                range.Interior.Color = VolumeHeaderColor;
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                SetToBordersOutlineThick( range );
                SetResourceTextToRange( range, @"Header_Report_Volume" );
                rowNumber += 1;
                // The row returned by the excess table becomes the cursor for the detailed-inputs
                // section.
                rowNumber = InsertTopsoilExcessVolumeTable( xlWorkSheet, rowNumber, @"A", @"E" );
            }

            // The detailed-inputs section is always written, one row below wherever the last phase
            // table ended. It gets the same thick A:C top edge as the optional sections.
            rowNumber += 1;
            currentRange = rowNumber.ToString();
            range = ( Range ) xlWorkSheet.get_Range( @"A" + rowNumber.ToString(), @"C" + rowNumber.ToString() );
            range.Borders[ XlBordersIndex.xlEdgeTop ].Weight = XlBorderWeight.xlThick;
            // detailed inputs
            range = ( Range ) xlWorkSheet.get_Range( @"E" + rowNumber.ToString(), @"G" + rowNumber.ToString() );
            range.Interior.Color = AssumptionsColor;
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            range.Font.Bold = true;
            range.Font.Size++;
            range.Merge( Type.Missing );
            SetResourceTextToRange( range, @"Header_Report_DetailedInputs" );
            SetToBordersOutlineThick( range );
            rowNumber += 1;
            currentRange = rowNumber.ToString();

            // Unlike the phase headers, the Item, Value and Units headers all use
            // AssumptionsColor, matching the section title above them.
            range = ( Range ) xlWorkSheet.get_Range( @"E" + currentRange, Type.Missing );
            range.Font.Bold = true;
            range.Font.Size++;
            range.Interior.Color = AssumptionsColor;
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            SetToBordersOutlineThick( range );
            SetResourceTextToRange( range, @"Header_Report_Item" );

            range = ( Range ) xlWorkSheet.get_Range( @"F" + currentRange, Type.Missing );
            range.Font.Bold = true;
            range.Font.Size++;
            range.Interior.Color = AssumptionsColor;
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            SetToBordersOutlineThick( range );
            SetResourceTextToRange( range, @"Header_Report_Value" );

            range = ( Range ) xlWorkSheet.get_Range( @"G" + currentRange, Type.Missing );
            range.Font.Bold = true;
            range.Font.Size++;
            range.Interior.Color = AssumptionsColor;
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            SetToBordersOutlineThick( range );
            SetResourceTextToRange( range, @"Header_Report_Units" );
            rowNumber += 1;

            // The detailed-input rows start just below the Item/Value/Units headers, and the
            // returned row gives the position for the closing rows.
            rowNumber = InsertTakeoffDetailedInputTable( xlWorkSheet, rowNumber, @"A", @"E" );
            currentRange = rowNumber.ToString();
            range = ( Range ) xlWorkSheet.get_Range( @"A" + rowNumber.ToString(), Type.Missing );
            // Column A of the row returned by the detailed-input table gets an empty value. The
            // footnote is then placed one row below it.
            SetCurrentValueTextToRange( range, @"" );
            rowNumber += 1;
            // The footnote row is written with 'G' as the column argument, the rightmost column
            // used by the E–G block.
            InsertFootnoteRow( xlWorkSheet, rowNumber, 'G' );
            // AutoFit sizes every column to its content as it stands at this point. Only after
            // that is text wrapping switched on for all columns.
            xlWorkSheet.Columns.AutoFit();
            xlWorkSheet.Columns.WrapText = true;
        }

    }//class
}//namespace
