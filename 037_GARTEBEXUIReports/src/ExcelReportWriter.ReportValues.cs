/*
 * Writes text, numbers, pictures and merged ranges into the current report worksheet of an Open
 * XML workbook. The SetReportValue overloads look a field up in formulaFields and shift its
 * template row down by the reports already on the sheet. NextReport counts those reports and, once
 * a sheet holds mMaxReportCount of them, flags the next value write to call PrepareNewSheet first.
 * SetImageWithImageSize embeds a JPEG or PNG at an absolute position, MergeCells appends ranges to
 * the sheet's cached MergeCells element, and RemoveFirstSheet drops the workbook's first sheet.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Drawing = DocumentFormat.OpenXml.Spreadsheet.Drawing;
using Path = System.IO.Path;
using Position = DocumentFormat.OpenXml.Drawing.Spreadsheet.Position;
using BlipFill = DocumentFormat.OpenXml.Drawing.Spreadsheet.BlipFill;
using NonVisualDrawingProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties;
using NonVisualPictureDrawingProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureDrawingProperties;
using NonVisualPictureProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureProperties;
using Picture = DocumentFormat.OpenXml.Drawing.Spreadsheet.Picture;
using ShapeProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.ShapeProperties;

namespace GARTEBEX.UI.Reports
{
    partial class ExcelReportWriter : IDisposable
    {
        /// <summary>
        /// Anchors the picture at x, y in EMUs and sizes it to the image's own pixel size; any
        /// extension other than .jpg, .jpeg or .png returns without touching the sheet.
        /// </summary>
        public void SetImageWithImageSize(
            long x, long y, string path, string name)
        {
            ImagePartType partType;
            // The extension is lowercased, so ".PNG" and ".Jpg" match too.
            switch (Path.GetExtension(path).ToLower())
            {
                case ".jpg":
                    partType = ImagePartType.Jpeg;
                    break;
                case ".jpeg":
                    partType = ImagePartType.Jpeg;
                    break;
                case ".png":
                    partType = ImagePartType.Png;
                    break;
                default:
                    return;
            }

            DrawingsPart d;
            ImagePart i;
            WorksheetDrawing w;
            // For a first drawing, the image relationship gets the same id string as the sheet's
            // link to the drawing part, so d.GetIdOfPart(i) further down yields the id the
            // worksheet's Drawing element needs.
            if (mCurReportWsp.DrawingsPart == null)
            {
                d = mCurReportWsp.AddNewPart<DrawingsPart>();
                i = d.AddImagePart(partType, mCurReportWsp.GetIdOfPart(d));
                w = new WorksheetDrawing();
            }
            else
            {
                d = mCurReportWsp.DrawingsPart;
                i = d.AddImagePart(partType);
                d.CreateRelationshipToPart(i);
                w = d.WorksheetDrawing;
            }

            // FileMode.Open throws when the file is missing, before any picture element is built.
            using (FileStream stream = new FileStream(
                path, FileMode.Open))
            {
                i.FeedData(stream);
            }

            // The count includes the part just added, so 1 means this is the drawing's first
            // picture and the worksheet's Drawing element is appended only then.
            int id = d.ImageParts.Count();
            if (id == 1)
            {
                Drawing dr = new Drawing();
                dr.Id = d.GetIdOfPart(i);
                mCurReportWsp.Worksheet.Append(dr);
            }

            NonVisualDrawingProperties nvdp =
                new NonVisualDrawingProperties();

            // For example, the third picture in a drawing gets id 1028.
            nvdp.Id = (uint)(1025 + id);// Needs an id of 1025+
            nvdp.Name = name;
            nvdp.Description = "";
            PictureLocks picLocks = new PictureLocks();
            picLocks.NoChangeAspect = true;
            picLocks.NoChangeArrowheads = true;
            NonVisualPictureDrawingProperties nvpdp =
                new NonVisualPictureDrawingProperties();
            nvpdp.PictureLocks = picLocks;
            NonVisualPictureProperties nvpp =
                new NonVisualPictureProperties();
            nvpp.NonVisualDrawingProperties = nvdp;
            nvpp.NonVisualPictureDrawingProperties = nvpdp;
            Stretch stretch = new Stretch();
            stretch.FillRectangle = new FillRectangle();
            BlipFill blipFill = new BlipFill();
            Blip blip = new Blip();
            blip.Embed = d.GetIdOfPart(i);
            blip.CompressionState = BlipCompressionValues.Print;
            blipFill.Blip = blip;
            blipFill.SourceRectangle = new SourceRectangle();
            blipFill.Append(stretch);
            Transform2D t2d = new Transform2D();
            Offset offset = new Offset();
            offset.X = 0;
            offset.Y = 0;
            t2d.Offset = offset;
            Extents extents = new Extents();

            // The stored image is read back to measure it; 9525 EMUs make one pixel at 96 dpi. A
            // 200 px wide image at 96 dpi gives 1,905,000 EMUs; at 192 dpi the factor 4762.5 is
            // truncated to 4762, giving 952,400.
            using (Stream s = i.GetStream())
            {
                Bitmap b = new Bitmap(s);
                extents.Cx = (long)(b.Width * (long)(9525 * (96 /
                    b.HorizontalResolution)));
                extents.Cy = (long)(b.Height * (long)(9525 * (96 /
                    b.VerticalResolution)));
                b.Dispose();
            }

            t2d.Extents = extents;

            ShapeProperties spProperties = new ShapeProperties();
            spProperties.BlackWhiteMode =
                BlackWhiteModeValues.Auto;
            spProperties.Transform2D = t2d;
            PresetGeometry pGeo = new PresetGeometry();
            pGeo.Preset = ShapeTypeValues.Rectangle;
            pGeo.AdjustValueList = new AdjustValueList();
            spProperties.Append(pGeo);
            spProperties.Append(new NoFill());

            Picture picture = new Picture();
            picture.NonVisualPictureProperties = nvpp;
            picture.BlipFill = blipFill;
            picture.ShapeProperties = spProperties;

            // The anchor's extent copies the picture's extents, so the anchor box and the picture
            // have the same size.
            Position position = new Position();
            position.X = x;
            position.Y = y;
            Extent extent = new Extent();
            extent.Cx = extents.Cx;
            extent.Cy = extents.Cy;

            AbsoluteAnchor absoluteAnchor = new AbsoluteAnchor();
            absoluteAnchor.Position = position;
            absoluteAnchor.Extent = extent;
            absoluteAnchor.Append(picture);
            absoluteAnchor.Append(new ClientData());

            w.Append(absoluteAnchor);
            // Writes the edited drawing tree into the drawing part, which also makes a new
            // WorksheetDrawing that part's root.
            w.Save(d);
        }

        /// <summary>
        /// Field ids not in formulaFields are ignored. With mOneReportRowCount 30 and
        /// mCurReportNumber 2, the field's cell is looked for 60 rows below its template cell.
        /// </summary>
        public void SetReportValue(int field, string value)
        {
            if (formulaFields.ContainsKey(field) == false)
            {
                return;
            }
            // NextReport sets this flag once a sheet is full; the preparation then runs on the
            // first value write after it, before any cell lookup.
            if (mNeedToPrepareNewSheet)
            {
                PrepareNewSheet(true, true);
            }
            FieldData data = formulaFields[field];
            int row = (mCurReportNumber * mOneReportRowCount);
            string reference = OffsetCellReference(data.Cell, row);

            Cell updateCell = mCurReportWsp.Worksheet.Descendants<Cell>().FirstOrDefault(r =>
                r.CellReference == reference);
            // When no cell exists at the shifted reference, the cell at the field's own reference
            // is used instead.
            if (updateCell == null)
            {
                updateCell = xlsGetCell(data.Cell);
            }
            if (updateCell != null)
            {
                updateCell.CellValue = new CellValue(value);
                updateCell.DataType = CellValues.String;
            }
        }

        /// <summary>
        /// Writes into the caller's row through xlsGetCell(ref row, ...) at the field's unshifted
        /// reference; the data type defaults to String.
        /// </summary>
        public void SetReportValueWithNewCell(int field, string value, ref Row row, CellValues type= CellValues.String)
        {
            if (formulaFields.ContainsKey(field) == false)
            {
                return;
            }
            if (mNeedToPrepareNewSheet)
            {
                PrepareNewSheet(true, true);
            }
            FieldData data = formulaFields[field];
            int rowNum = (mCurReportNumber * mOneReportRowCount);
            string reference = OffsetCellReference(data.Cell, rowNum);

            Cell updateCell = xlsGetCell(ref row, data.Cell);

            updateCell.CellValue = new CellValue(value);
            updateCell.DataType = type;
        }

        public void SetReportValue(int field, double value)
        {
            // NaN is the value an uncomputed result holds, so such a result leaves the cell as it
            // was.
            if (double.IsNaN(value))
            {
                return;
            }
            if (formulaFields.ContainsKey(field) == false)
            {
                return;
            }
            if (mNeedToPrepareNewSheet)
            {
                PrepareNewSheet(true, true);
            }
            FieldData data = formulaFields[field];
            int row = (mCurReportNumber * mOneReportRowCount);
            string reference = OffsetCellReference(data.Cell, row);

            Cell updateCell = mCurReportWsp.Worksheet.Descendants<Cell>().FirstOrDefault(r =>
                r.CellReference == reference);
            if (updateCell == null)
            {
                updateCell = xlsGetCell(data.Cell);
            }
            if (updateCell != null)
            {
                // The number is stored as its ToString text with the Number data type.
                updateCell.CellValue = new CellValue(value.ToString());
                updateCell.DataType = CellValues.Number;
            }
        }

        /// <summary>
        /// The numeric form of the row-based write: NaN and unknown fields are skipped the same
        /// way.
        /// </summary>
        public void SetReportValueWithNewCell(int field, double value, ref Row row)
        {
            if (double.IsNaN(value))
            {
                return;
            }
            if (formulaFields.ContainsKey(field) == false)
            {
                return;
            }
            if (mNeedToPrepareNewSheet)
            {
                PrepareNewSheet(true, true);
            }
            FieldData data = formulaFields[field];
            int rowNum = (mCurReportNumber * mOneReportRowCount);
            string reference = OffsetCellReference(data.Cell, rowNum);

            Cell updateCell = xlsGetCell(ref row, data.Cell);

            updateCell.CellValue = new CellValue(value.ToString());
            updateCell.DataType = CellValues.Number;
        }

        /// <summary>
        /// With mMaxReportCount 3, reports 0, 1 and 2 share a sheet; the call that would make it 3
        /// resets the count to 0 and flags a new sheet.
        /// </summary>
        public void NextReport()
        {
            mCurReportNumber++;

            if (mCurReportNumber == mMaxReportCount)
            {
                mCurReportNumber = 0;
                mNeedToPrepareNewSheet = true;
            }
        }

        public void RemoveFirstSheet()
        {
            // A workbook with no sheets is left unchanged.
            if (mSpreadsheetDocument.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Count() > 0)
            {
                Sheet sheetToRemove = mSpreadsheetDocument.WorkbookPart.Workbook.Sheets.Elements<Sheet>().First();
                // The sheet id is kept before the Sheet element is removed, because it is passed
                // on to RemoveFromCalculationChain afterwards.
                UInt32Value sheetIdToRemove = sheetToRemove.SheetId;
                OpenXmlPart sheetPart = mSpreadsheetDocument.WorkbookPart.GetPartById(sheetToRemove.Id);
                mSpreadsheetDocument.WorkbookPart.DeletePart(sheetPart);
                mSpreadsheetDocument.WorkbookPart.Workbook.Sheets.RemoveChild<Sheet>(sheetToRemove);

                // The chain is null when the workbook has no calculation chain part.
                CalculationChain cChain = mSpreadsheetDocument.WorkbookPart.CalculationChainPart?.CalculationChain;
                RemoveFromCalculationChain(cChain, sheetIdToRemove);
            }
        }

        /// <summary>
        /// Column letters and row numbers are joined into one range reference; the first call on a
        /// sheet reuses its MergeCells element or inserts a new one right after SheetData.
        /// </summary>
        public void MergeCells(string c1, int r1, string c2, int r2)
        {
            // mCurReportMerges stays cached for the sheet until CloseMergeCells clears it, so
            // later calls skip this lookup.
            if (mCurReportMerges == null)
            {
                mCurReportMerges = mCurReportWsp.Worksheet.Elements<MergeCells>().FirstOrDefault();
                if (mCurReportMerges == null)
                {
                    mCurReportMerges = new MergeCells();

                    // Insert a MergeCells object into the specified position.
                    mCurReportWsp.Worksheet.InsertAfter(mCurReportMerges, mCurReportWsp.Worksheet.Elements<SheetData>().First());
                }
            }

            var ct = new MergeCell();
            //strings like "A1:D9"
            ct.Reference = new StringValue(CreateCellReference(c1, r1) + ":" + CreateCellReference(c2, r2));

            // Append this merge cell reference to the parent MergeCells collection.
            mCurReportMerges.Append(ct);
        }
    }
}
