/*
 * Command-line entry point that turns a PDF or raster image into vector polylines written to a DWG
 * or DXF file. Arguments are validated and parsed first. The input then becomes one or more JPEG
 * page images on disk, either through PdfConverter or by rescaling the image itself. After Teigha
 * activation, each page image, up to five, goes through ShapeExtractor and then to
 * DwgExporter.Export with a growing X offset, so the pages sit side by side in one output drawing.
 * The temporary JPEGs are deleted only after the export loop finishes without an exception.
 */
using System.IO;
using System;
using Raster2Vector;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace Raster2Vector
{
    internal class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var ok = false;
            if (args.Length >= 2)
            {
                // The input must end in one of the listed PDF or image extensions and the output
                // in .dwg or .dxf, both compared case-insensitively; with fewer than two arguments
                // ok stays false.
                ok = (args[0].EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) || args[0].EndsWith(".bmp", StringComparison.OrdinalIgnoreCase) || args[0].EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || args[0].EndsWith(".png", StringComparison.OrdinalIgnoreCase) || args[0].EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || args[0].EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase) || args[0].EndsWith(".tif", StringComparison.OrdinalIgnoreCase) || args[0].EndsWith(".tiff", StringComparison.OrdinalIgnoreCase)) && (args[1].EndsWith(".dwg", StringComparison.OrdinalIgnoreCase) || args[1].EndsWith(".dxf", StringComparison.OrdinalIgnoreCase));
            }
            if (!ok)
            {
                Console.WriteLine("usage: pdfr2v.exe [input path] [output path] [scale] [dwgversion]");
                Console.WriteLine("input: pdf, output: dwg or dxf");
                Console.WriteLine("scale: optional, default is 1");
                Console.WriteLine("dwgversion: optional, default is ACAD2013");
                Console.WriteLine("   dwg ... ACAD2018, ACAD2013, ACAD2010, ACAD2007, ACAD2004, ACAD2000, ACAD14");
                Console.WriteLine("   dxf ... ACAD2018, ACAD2013, ACAD2010, ACAD2007, ACAD2004, ACAD2000, ACAD12");
                Environment.Exit(1);
            }
            // PDFの読み込み
            var path = args[0];
            var outputPath = args[1];
            var scale = 1.0;
            var dwgVersion = "ACAD2013";
            if (args.Length > 2)
            {
                // Only the third and fourth arguments are examined, in any order. One starting
                // with ACAD (any case) becomes the version string; anything else that parses as a
                // positive number becomes the scale. Unparsable or non-positive values are
                // ignored, and a later argument of the same kind overrides an earlier one.
                // Example: "ACAD2010 0.5" gives version ACAD2010 and scale 0.5.
                for (int i = 2; (i < 4 && i < args.Length); i++)
                {
                    var s = args[i];
                    if (s.StartsWith("ACAD", StringComparison.OrdinalIgnoreCase))
                    {
                        // The string is kept as typed, and DwgExporter looks it up
                        // case-sensitively, so "acad2010" ends up with the default version.
                        dwgVersion = s;
                    }
                    else
                    {
                        double scale1;
                        if (double.TryParse(s, out scale1))
                        {
                            if (scale1 > 0)
                            {
                                scale = scale1;
                            }
                        }
                    }
                }
            }

            // PDFを画像に変換する
            var pdfImageList = new List<PdfImage>();
            if (path.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
            {
                // ExportToImage returns an empty list both for a missing file and for any
                // rendering failure, so either case ends here with exit code 1.
                pdfImageList = PdfConverter.ExportToImage(path, scale);
                if (pdfImageList.Count < 1)
                {
                    Console.WriteLine("no page exists");
                    Environment.Exit(1);
                }
            }
            else
            {
                using (var image = System.Drawing.Image.FromFile(path))
                {
                    var parentDir = Path.GetDirectoryName(path);
                    string imagePath;
                    // Finds the first unused name of the form name_1.jpg, name_2.jpg, … next to
                    // the input, so no existing file is overwritten; the loop stops at the first
                    // free name.
                    for (int i = 1; ; i++)
                    {
                        imagePath = Path.Combine(parentDir, $"{Path.GetFileNameWithoutExtension(path)}_{i}.jpg");
                        if (!File.Exists(imagePath))
                        {
                            break;
                        }
                    }
                    // The scaled size is truncated to whole pixels, e.g. a 1001×600 image at scale
                    // 0.5 becomes 500×300.
                    var width = (int)(image.Width * scale);
                    var height = (int)(image.Height * scale);
                    using (var bitmap = new System.Drawing.Bitmap(width, height))
                    using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                    using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                    {
                        // Mirroring the source beyond its edges keeps the resampled border pixels
                        // from blending with the empty area outside the image.
                        wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                        graphics.DrawImage(image, new System.Drawing.Rectangle(0, 0, width, height), 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, wrapMode);
                        bitmap.Save(imagePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    // The stored width and height are the scaled pixel size, which later sets the
                    // frame rectangle and the page offset; a single image counts as page 1.
                    pdfImageList.Add(new PdfImage(imagePath, width, height, 1));
                }
            }

            Console.WriteLine("input pdf: {0}", path);
            Console.WriteLine("scale: {0}", scale);
            Console.WriteLine("pages: {0}", pdfImageList.Count);

            try
            {
                // Activation runs before the Services scope is opened, and every export below
                // happens inside that scope.
                Teigha.Runtime.Services.odActivate(ActivationData.userInfo, ActivationData.userSignature);
                using (var service = new Teigha.Runtime.Services())
                {
                    var printedCount = 0;
                    double startOffsetX = 0;
                    double pageGap = 100.0;
                    foreach (var imageInfo in pdfImageList)
                    {
                        // scaleT grows with the shorter side of the page: above 2000 it is 2,
                        // above 5000 it is 4, above 10000 it is 8; e.g. a 6000×8000 page gets 4.
                        // The value is only passed on to ExtractLines.
                        var scaleT = 1;
                        var shortSide = Math.Min(imageInfo.Width, imageInfo.Height);
                        if (shortSide > 2000)
                        {
                            scaleT = 2;
                        }
                        if (shortSide > 5000)
                        {
                            scaleT = 4;
                        }
                        if (shortSide > 10000)
                        {
                            scaleT = 8;
                        }
                        // Only the first five pages are converted; the images of later pages are
                        // still deleted below.
                        if (printedCount >= 5)
                        {
                            break;
                        }
                        Console.WriteLine("importing page {0}", printedCount + 1);
                        var converter = new ShapeExtractor();

                        // .Result blocks until the asynchronous extraction finishes, and a failure
                        // there surfaces as an exception handled by the catch below.
                        var data = converter.ExtractLines(imageInfo.Path, scaleT).Result;
                        // Every page writes to the same outputPath. The first call creates the
                        // file unless it already existed, and later calls reopen it and append.
                        // Each page is drawn at X = startOffsetX, Y = 0, with a frame of its own
                        // size.
                        DwgExporter.Export(imageInfo.Path, data, outputPath, dwgVersion, startOffsetX, 0, imageInfo.Width, imageInfo.Height);

                        // Pages run left to right with a 100-unit gap; e.g. widths 1000 and 1200
                        // give offsets 0 and 1100, and a third page would start at 2400.
                        startOffsetX += imageInfo.Width + pageGap;
                        printedCount += 1;
                    }
                }
                // This cleanup sits inside the try, so it runs only when every page before it was
                // exported without an exception.
                foreach (var i in pdfImageList)
                {
                    if (File.Exists(i.Path))
                    {
                        File.Delete(i.Path);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure prints the message and stack trace and waits for a key before
                // exiting with code 1, so the console window stays open.
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                Console.WriteLine("Press any key...");
                Console.ReadKey();
                Environment.Exit(1);
            }
        }
    }
}
