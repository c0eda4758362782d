/*
 * Places a picture inside a cell range of the current worksheet, sets workbook and sheet
 * protection, and appends decimal number formats to the stylesheet. addPicture turns two cell
 * references into start positions and spans, fits the image into that box by its aspect ratio,
 * centres it on the side that has room to spare, then writes a two-cell anchor into the sheet's
 * drawing part, creating that part and its Drawing element when absent. excelShtHash produces the
 * hex password hash that lockExcel and lockSheet store. AddNumberFormat works only when a
 * stylesheet with a NumberingFormats collection already exists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using System.Text;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using FromMarker = DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker;
using ToMarker = DocumentFormat.OpenXml.Drawing.Spreadsheet.ToMarker;

namespace GARTEBEX.UI.Reports
{
    internal partial class ExcelReportWriter : IDisposable
    {
        // 插入图片
        private double addPicture(string firstPoint, string secondPoint, string imagePt, bool withScale, int rectScale)
        {
            // Both references are split into column letters and row number, then the columns
            // become numbers, so the box runs from the first cell to the second.
            string firstPointString;
            int firstRow;
            SplitCellReference(firstPoint, out firstPointString, out firstRow);
            string secondPointString;
            int secondRow;
            SplitCellReference(secondPoint, out secondPointString, out secondRow);
            int firstCol = ColumnReferenceStringToInt(firstPointString);
            int secondCol = ColumnReferenceStringToInt(secondPointString);
            double colWidthTotal, rowHeightTotal, rawHeight, rawWidth;
            // The row range fills rowHeightTotal and rawWidth, and the column range fills
            // colWidthTotal and rawHeight. Below, rawWidth is used as the box's extent along the
            // rows and rawHeight as its extent along the columns.
            xlsMa(firstRow, secondRow, out rowHeightTotal, out rawWidth);
            xlsMx(firstCol, secondCol, out colWidthTotal, out rawHeight);

            // A positive rectScale insets the box on every side: the starts move by rectScale and
            // each span shrinks by twice that, so with rectScale 5 a span of 100 starting at 20
            // becomes 90 starting at 25.
            if (rectScale > 0)
            {
                rowHeightTotal = rowHeightTotal + rectScale;
                rawWidth = rawWidth - rectScale * 2;
                colWidthTotal = colWidthTotal + rectScale;
                rawHeight = rawHeight - rectScale * 2;

            }

            // 获取图片长宽比例
            int imageHeight;
            int imageWidth;
            // The image's pixel size drives the fit; byBottom chooses which side of the box limits
            // the scale.
            GetJpegImageSize(imagePt, out imageWidth, out imageHeight);
            bool byBottom;
            // Example: rawHeight 200, rawWidth 100 and an image 50 wide by 80 high give 200/100 =
            // 2, which is above 80/50 = 1.6, so byBottom is true.
            if (rawHeight >= rawWidth)
            {
                if (rawHeight / rawWidth > (double)imageHeight / imageWidth)
                {
                    byBottom = true;
                }
                else
                {
                    byBottom = false;
                }
            }
            else
            {
                if (rawWidth / rawHeight > (double)imageWidth / imageHeight)
                {
                    byBottom = false;
                }
                else
                {
                    byBottom = true;
                }
            }

            // The scale found here is also the method's return value.
            double scale = 1;
            switch (byBottom)
            {
                case true:
                    scale = rawWidth / imageWidth;
                    // Without withScale the scale is capped at 13.5, and the limiting extent is
                    // then reset to the image's own width or height.
                    if (withScale == false && scale > 13.5)
                    {
                        rawWidth = imageWidth;
                        scale = 13.5;
                    }
                    // The other side is resized to image size times scale and centred in its
                    // original span. Continuing the example: scale 100/50 = 2, rawHeight becomes
                    // 80 * 2 = 160, and a span starting at c and ending at c + 200 gives a new
                    // start of c + 100 - 80 = c + 20.
                    double colEnd = colWidthTotal + rawHeight;
                    rawHeight = imageHeight * scale;
                    colWidthTotal = (colWidthTotal + colEnd) / 2 - rawHeight / 2;
                    break;
                case false:
                    scale = rawHeight / imageHeight;
                    if (withScale == false && scale > 13.5)
                    {
                        rawHeight = imageHeight;
                        scale = 13.5;
                    }
                    double rowEnd = rowHeightTotal + rawWidth;
                    rawWidth = imageWidth * scale;
                    rowHeightTotal = (rowHeightTotal + rowEnd) / 2 - rawWidth / 2;
                    break;
            }

            // The drawing part and the worksheet's Drawing element are each created only when
            // missing, so later pictures go into the same WorksheetDrawing.
            var drawingsPart = mCurReportWsp.DrawingsPart;
            if (drawingsPart == null)
            {
                drawingsPart = mCurReportWsp.AddNewPart<DrawingsPart>();
                if (!mCurReportWsp.Worksheet.ChildElements.OfType<DocumentFormat.OpenXml.Spreadsheet.Drawing>().Any())
                {
                    mCurReportWsp.Worksheet.Append(new OpenXmlElement[]
                    {
                        new DocumentFormat.OpenXml.Spreadsheet.Drawing
                        {
                            Id = mCurReportWsp.GetIdOfPart(drawingsPart)
                        }
                    });
                }
            }
            if (drawingsPart.WorksheetDrawing == null)
            {
                drawingsPart.WorksheetDrawing = new WorksheetDrawing();
            }
            var worksheetDrawing = drawingsPart.WorksheetDrawing;
            // The image part is always added as PNG, whatever the file's format, and its bytes are
            // copied from the file at imagePt.
            var imagePart = drawingsPart.AddImagePart(ImagePartType.Png);
            using (FileStream stream = new FileStream(imagePt, FileMode.Open))
            {
                imagePart.FeedData(stream);
            }

            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(imagePt);
            // 9525 EMU make one pixel at 96 DPI. Here Cx comes from rawHeight, the column-side
            // size, and Cy from rawWidth, the row-side size. Both are truncated to whole numbers
            // before the multiply.
            var imageWidthStr = (long)rawHeight * 9525;
            var imageHeightStr = (long)rawWidth * 9525;
            bitmap.Dispose();

            // The end positions have to be computed before the start variables are overwritten by
            // the offsets inside their cells.
            double rowBottom = rowHeightTotal + rawWidth;
            double colRight = colWidthTotal + rawHeight;
            int fromRow, toRow, fromCol, toCol;
            xlsCoordToPixel(rowHeightTotal, out fromRow, out rowHeightTotal);
            xlsCoordToPixel(rowBottom, out toRow, out rowBottom);
            xlsCoordToCell(colWidthTotal, out fromCol, out colWidthTotal);
            xlsCoordToCell(colRight, out toCol, out colRight);
            // Each remainder is truncated to a whole number and converted to EMU for the marker
            // offsets.
            long fromRowOffset = (long)rowHeightTotal * 9525;
            long toRowOffset = (long)rowBottom * 9525;
            long fromColOffset = (long)colWidthTotal * 9525;
            long toColOffset = (long)colRight * 9525;

            uint lastIndex;

            // Drawing ids must be unique within the drawing, so the new id is one above the
            // largest existing id, or 1 for the first picture. It also numbers the picture's name.
            if (worksheetDrawing.Descendants<Xdr.NonVisualDrawingProperties>().Count() > 0)
            {
                // The anchor below uses zero-based marker indices, hence the minus one on each
                // column and row. The aspect ratio is locked, and the picture is stretched to fill
                // its extents.
                lastIndex = (uint)worksheetDrawing.Descendants<Xdr.NonVisualDrawingProperties>().Max(e => e.Id.Value) + 1;
            }
            else
            {
                lastIndex = 1;
            }
            // Define the reference of the image.
            var oneCellAnchor = new TwoCellAnchor(new FromMarker
                                {
                                    ColumnId = new ColumnId((fromCol - 1).ToString()),
                                    RowId = new RowId((fromRow - 1).ToString()),

                                    ColumnOffset = new ColumnOffset(fromColOffset.ToString()),
                                    RowOffset = new RowOffset(fromRowOffset.ToString()),
                                },
                                    new ToMarker
                                    {
                                        ColumnId = new ColumnId((toCol - 1).ToString()),
                                        RowId = new RowId((toRow - 1).ToString()),

                                        ColumnOffset = new ColumnOffset(toColOffset.ToString()),
                                        RowOffset = new RowOffset(toRowOffset.ToString()),
                                    },
            // Picture.
            new Xdr.Picture(
                            new Xdr.NonVisualPictureProperties(
                                new Xdr.NonVisualDrawingProperties { Id = lastIndex, Name = "图片" + lastIndex, Description = imagePt }
                                , new Xdr.NonVisualPictureDrawingProperties(new PictureLocks { NoChangeAspect = true })
                            ),
                            new Xdr.BlipFill(
                                new Blip { Embed = drawingsPart.GetIdOfPart(imagePart), CompressionState = BlipCompressionValues.Print },
                                new Stretch(new FillRectangle())
                            ),
                            // shape 
                            new Xdr.ShapeProperties(
                                new Transform2D(new Offset { X = 0L, Y = 0L }, new DocumentFormat.OpenXml.Drawing.Extents { Cx = imageWidthStr, Cy = imageHeightStr }),
                                new PresetGeometry { Preset = ShapeTypeValues.Rectangle }
                            )
                        ),
                        new ClientData());

            // Append the reference to body, the element should be in the right order
            worksheetDrawing.Append(oneCellAnchor);
            return scale;
        }
        // Excel 密码哈希
        private static string excelShtHash(string pw)
        {
            // An empty password skips the loop and returns "0".
            int hash = 0;

            // Bytes are taken from the UTF-8 encoding and processed from last to first.
            var ch = System.Text.Encoding.UTF8.GetBytes(pw);
            if (ch.Length > 0)
            {
                for (int index = ch.Length - 1; index >= 0; index--)
                {
                    // This rotates a 15-bit value left by one: bit 14 wraps round to bit 0 and the
                    // rest shift up within the mask.
                    hash = (hash >> 14) & 0b00000000_00000001 | (hash << 1) & 0b01111111_11111111;
                    hash ^= ch[index];
                }
                // After one more rotation the byte count and a fixed constant are XORed in.
                // Example: "A" (0x41) gives 0x41 after the loop, 0x82 after rotating, 0x83 after
                // XOR with length 1, and finally CEC8.
                hash = (hash >> 14) & 0b00000000_00000001 | (hash << 1) & 0b01111111_11111111;
                hash ^= ch.Length;
                hash ^= 0xCE4B;
            }
            // The hex string is uppercase with no leading zeros.
            return Convert.ToString(hash, 16).ToUpper();
        }
        // 锁定Excel
        private void lockExcel()
        {
            // With no open document this does nothing.
            if (mSpreadsheetDocument == null) { return; }

            // Any existing workbook protection is replaced. Only the structure is locked, so
            // sheets can't be added, removed or renamed.
            mSpreadsheetDocument.WorkbookPart.Workbook.WorkbookProtection = new WorkbookProtection()
            {
                LockStructure = true,
                WorkbookPassword = new HexBinaryValue(excelShtHash("baoliyaoge")),
            };
        }
        // 锁定工作表
        private void lockSheet()
        {
            // With no current worksheet this does nothing.
            if (mCurReportWsp == null) { return; }

            // The schema orders sheetProtection after sheetData, so inserting after the last
            // SheetData keeps the worksheet's element order valid. Sheet contents, objects and
            // scenarios are all protected.
            mCurReportWsp.Worksheet.InsertAfter(
                new SheetProtection
                {
                    Sheet = true,
                    Objects = true,
                    Scenarios = true,
                    Password = new HexBinaryValue(excelShtHash("XuaRui")),
                },
                mCurReportWsp.Worksheet.Descendants<SheetData>().LastOrDefault()
            );
        }

        public int AddNumberFormat(int digits)
        {
            NumberingFormat format;
            string defaultDigits;
            // It returns -1 when there is no styles part, no stylesheet, or no NumberingFormats
            // collection; none of these is created here.
            var stylePart = mSpreadsheetDocument.WorkbookPart.GetPartsOfType<WorkbookStylesPart>().FirstOrDefault();
            if (stylePart == null)
            {
                return -1;
            }
            if (stylePart.Stylesheet == null || stylePart.Stylesheet.NumberingFormats == null)
            {
                return -1;
            }
            var numberFormats = stylePart.Stylesheet.NumberingFormats.Descendants<NumberingFormat>();
            // The new id is one above the highest existing NumberFormatId, or 1 when the
            // collection is empty.
            uint id = (uint)((numberFormats.Any() ? (int)numberFormats.Max(x => x.NumberFormatId.Value) : 0) + 1);
            format = new NumberingFormat();
            format.NumberFormatId = id;
            // The code is "0" for zero or negative digits, and otherwise "0." followed by that
            // many zeros, so digits 2 gives "0.00".
            defaultDigits = "0";
            if (digits > 0)
            {
                defaultDigits += ".";
            }
            for (var i = 0; i < digits; ++i)
            {
                defaultDigits += "0";
            }
            format.FormatCode = defaultDigits;
            stylePart.Stylesheet.NumberingFormats.Append(format);
            // The returned id is what a cell format must reference to use this number format.
            return (int)id;
        }
    }
}
