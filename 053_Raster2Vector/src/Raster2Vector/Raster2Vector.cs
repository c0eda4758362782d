/*
 * The vector side of the pipeline. PdfConverter renders PDF pages to JPEG files described by
 * PdfImage. PolylineDetector traces a binary edge image into RasterPolyline point chains, and
 * DrawingData bundles those chains with the image size. DwgExporter writes them into DWG or DXF
 * model space, flipping Y against the image height and appending to an existing drawing, which
 * lets several pages share one file. The detector works on a private copy of the edge Mat and
 * marks consumed pixels as 127, so later searches can tell untraced edge pixels (255) from traced
 * ones that may serve as junction terminals.
 */
using System.IO;
using Raster2Vector;
using System.Collections.Generic;
using System;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using OpenCvSharp;
using System.Linq;

namespace Raster2Vector
{
    /// <summary>
    /// 図形要素
    /// </summary>
    public class DrawingData
    {
        /// <summary>
        /// 画像の幅
        /// </summary>
        public int Width { get; private set; }

        /// <summary>
        /// 画像の高さ
        /// </summary>
        public int Height { get; private set; }

        /// <summary>
        /// ポリラインのリスト
        /// </summary>
        public List<RasterPolyline> Polylines { get; set; }

        /// <summary>
        /// Polylines starts empty; Width and Height are fixed here, and Height is what DwgExporter
        /// mirrors Y coordinates against.
        /// </summary>
        public DrawingData(int width, int height)
        {
            Width = width;
            Height = height;
            Polylines = new List<RasterPolyline>();
        }
    }

    public static partial class DwgExporter
    {
        /// <summary>
        /// Fallback version AC1027, the same value as the ACAD2013 entries, used whenever the
        /// lookup key is missing.
        /// </summary>
        private static DwgVersion DefaultDwgVersion { get { return DwgVersion.AC1027; } }
        /// <summary>
        /// Keys join the output format with the user's version string, e.g. "DXF-ACAD2018". ACAD14
        /// exists only on the DWG side and ACAD12 only on the DXF side, so "ACAD12" for a .dwg
        /// falls back to the default. Keys are compared case-sensitively.
        /// </summary>
        private static Dictionary<string, DwgVersion> _dwgVersions = new Dictionary<string, DwgVersion>()
        {
            { "DWG-ACAD2018", DwgVersion.AC1032 },
            { "DWG-ACAD2013", DwgVersion.AC1027 },
            { "DWG-ACAD2010", DwgVersion.AC1024 },
            { "DWG-ACAD2007", DwgVersion.AC1021 },
            { "DWG-ACAD2004", DwgVersion.AC1800 },
            { "DWG-ACAD2000", DwgVersion.AC1015 },
            { "DWG-ACAD14", DwgVersion.AC1014 },
            { "DXF-ACAD2018", DwgVersion.AC1032 },
            { "DXF-ACAD2013", DwgVersion.AC1027 },
            { "DXF-ACAD2010", DwgVersion.AC1024 },
            { "DXF-ACAD2007", DwgVersion.AC1021 },
            { "DXF-ACAD2004", DwgVersion.AC1800 },
            { "DXF-ACAD2000", DwgVersion.AC1015 },
            { "DXF-ACAD12", DwgVersion.AC1009 },
        };
        /// <summary>
        /// Writes one page's polylines, plus an optional frame rectangle, into the model space of
        /// dwgPath, either creating the file or appending to it. Nothing happens when the source
        /// image no longer exists or drawingData is null; otherwise the image path only supplies
        /// the default output name.
        /// </summary>
        public static void Export(string srcImagePath, DrawingData drawingData, string dwgPath = "", string dwgVersion = "ACAD2013", double drawX = 0, double drawY = 0, double rectWidth = 0, double rectHeight = 0)
        {
            if (!File.Exists(srcImagePath))
            {
                return;
            }
            if (drawingData == null)
            {
                return;
            }
            // Without an output path, the drawing goes next to the image with the same base name
            // and a .dwg extension, e.g. scan_1.jpg gives scan_1.dwg.
            if (dwgPath.IsEmpty())
            {
                var parentDir = Path.GetDirectoryName(srcImagePath);
                var filename = Path.GetFileNameWithoutExtension(srcImagePath);
                dwgPath = Path.Combine(parentDir, $"{filename}.dwg");
            }

            // Existence decides the rest. An existing file is read, appended to and saved in
            // place. A new one is built with the default drawing contents and saved in the
            // requested version.
            var exists = File.Exists(dwgPath);
            //create new dwg, dxf
            using (Database database = new Database(!exists, true))
            {
                // The Database constructor builds the default drawing only for a new file; for an
                // existing one, the empty database is filled by ReadDwgFile.
                if (exists)
                {
                    database.ReadDwgFile(dwgPath, FileOpenMode.OpenForReadAndWriteNoShare, false, "");
                }
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // Model space is opened for write to receive the new entities; the block table
                    // itself is only read.
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    foreach (var p in drawingData.Polylines)
                    {
                        // Chains with fewer than two points cannot form a polyline and are
                        // skipped, which drops the detector's single-pixel results.
                        if (p.PointCount >= 2)
                        {
                            using (Teigha.DatabaseServices.Polyline polyline = new Teigha.DatabaseServices.Polyline())
                            {
                                int serialNumber = 0;
                                polyline.Elevation = 0;
                                foreach (var p1 in p.Points)
                                {
                                    // Image rows grow downward while drawing Y grows upward, so Y
                                    // is mirrored against the page height, and both axes are
                                    // shifted by the base point and the page offset. Example:
                                    // Height 1000, all offsets 0, point (30, 100) maps to (30,
                                    // 900).
                                    polyline.AddVertexAt(serialNumber, new Teigha.Geometry.Point2d(drawX + p.BaseX + p1.X, drawY + drawingData.Height - (p.BaseY + p1.Y)), 0.0, 0.0, 0.0);
                                    serialNumber++;
                                }
                                // The closed flag is copied only for chains of three or more
                                // points; a two-point chain stays open.
                                if (p.PointCount >= 3)
                                {
                                    polyline.Closed = p.IsClosed;
                                }
                                // Appending to model space and then registering the entity with
                                // the transaction puts it in the database, so Commit persists it.
                                blockTableRecord.AppendEntity(polyline);
                                transaction.AddNewlyCreatedDBObject(polyline, true);
                            }
                        }
                    }

                    // The frame outlines the page from (drawX, drawY) to (drawX + rectWidth, drawY
                    // + rectHeight) and is drawn only when both sizes are positive.
                    if (rectWidth > 0 && rectHeight > 0)
                    {
                        using (Teigha.DatabaseServices.Polyline polyline = new Teigha.DatabaseServices.Polyline())
                        {
                            polyline.Elevation = 0;
                            polyline.AddVertexAt(0, new Teigha.Geometry.Point2d(drawX, drawY), 0.0, 0.0, 0.0);
                            polyline.AddVertexAt(1, new Teigha.Geometry.Point2d(drawX + rectWidth, drawY), 0.0, 0.0, 0.0);
                            polyline.AddVertexAt(2, new Teigha.Geometry.Point2d(drawX + rectWidth, drawY + rectHeight), 0.0, 0.0, 0.0);
                            polyline.AddVertexAt(3, new Teigha.Geometry.Point2d(drawX, drawY + rectHeight), 0.0, 0.0, 0.0);
                            polyline.Closed = true;
                            blockTableRecord.AppendEntity(polyline);
                            transaction.AddNewlyCreatedDBObject(polyline, true);
                        }
                    }

                    // The commit comes before the zoom and the save so both work on a database
                    // that already holds the new entities.
                    transaction.Commit();
                }

                //fit screen
                ZoomToExtents(database);

                //save
                if (exists)
                {
                    // An existing file is saved in place in its current form; the dwgVersion
                    // argument has no effect on this path.
                    database.Save();
                }
                else
                {
                    var version = DefaultDwgVersion;
                    var extension = Path.GetExtension(dwgPath);
                    var key = string.Empty;
                    // The output format follows the path's extension: .dxf (any case) goes through
                    // DxfOut, and anything else through SaveAs as DWG. Example: out.dxf with
                    // ACAD2004 uses the key DXF-ACAD2004 and version AC1800.
                    if (".dxf".Equals(extension, StringComparison.OrdinalIgnoreCase))
                    {
                        key = $"{"DXF"}-{dwgVersion}";
                        if (_dwgVersions.ContainsKey(key))
                        {
                            version = _dwgVersions[key];
                        }
                        // 16 is passed as DxfOut's precision argument.
                        database.DxfOut(dwgPath, 16, version);
                    }
                    else
                    {
                        key = $"{"DWG"}-{dwgVersion}";
                        if (_dwgVersions.ContainsKey(key))
                        {
                            version = _dwgVersions[key];
                        }
                        database.SaveAs(dwgPath, version);
                    }
                }
                Console.WriteLine("Output exported to {0}", dwgPath);
            }
        }
    }

    public static class FileUtil
    {
        /// <summary>
        /// Returns filename plus extension in the same folder, or the first free variant with _1,
        /// _2, … inserted before the extension. Example: with a.dwg and a_1.dwg present,
        /// CreateFileName("a.png", ".dwg") returns a_2.dwg. The extension is appended as given, so
        /// it must include the dot.
        /// </summary>
        public static string CreateFileName(string filePath, string extension)
        {
            var parentDir = Path.GetDirectoryName(filePath);
            var filename = Path.GetFileNameWithoutExtension(filePath);
            string newFilePath = Path.Combine(parentDir, $"{filename}{extension}");
            int i = 1;
            while (File.Exists(newFilePath))
            {
                newFilePath = Path.Combine(parentDir, $"{filename}_{i}{extension}");
                i += 1;
            }
            return newFilePath;
        }
    }

    public static class PdfConverter
    {
        /// <summary>
        /// Resolution passed to the renderer for both axes; the pixel size of each rendered page is
        /// given separately, from the page size and the scale.
        /// </summary>
        const int DPI = 600;
        /// <summary>
        /// Renders every page to a JPEG next to the PDF and returns one PdfImage per page, in page
        /// order. A missing file or any exception yields an empty list, which the caller treats as
        /// no pages.
        /// </summary>
        public static List<PdfImage> ExportToImage(string pdfPath, double scale = 1.0)
        {
            var list = new List<PdfImage>();
            if (!File.Exists(pdfPath))
            {
                Console.WriteLine("file not found: {0}", pdfPath);
                return list;
            }
            try
            {
                var parentDir = Path.GetDirectoryName(pdfPath);
                using (var document = PdfiumViewer.PdfDocument.Load(pdfPath))
                {
                    for (int pageIndex = 0; pageIndex < document.PageCount; pageIndex++)
                    {
                        // Page images are named with the zero-based page index (doc_0.jpg,
                        // doc_1.jpg, …) and replace existing files of that name.
                        var imagePath = Path.Combine(parentDir, $"{Path.GetFileNameWithoutExtension(pdfPath)}_{pageIndex}.jpg");
                        var size = document.PageSizes[pageIndex];
                        // The page size times scale is truncated for the bitmap, while the
                        // PdfImage keeps the untruncated product; e.g. a width of 595.3 at scale 2
                        // renders 1190 pixels and records 1190.6.
                        document.Render(pageIndex, (int)(size.Width * scale), (int)(size.Height * scale), DPI, DPI, false).Save(imagePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        // PageNumber is one-based, unlike the index in the file name.
                        list.Add(new PdfImage(imagePath, size.Width * scale, size.Height * scale, pageIndex + 1));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                // Pages rendered before the failure are dropped from the list, so the caller never
                // processes a partial document.
                list.Clear();
            }
            return list;
        }
    }

    /// <summary>
    /// Describes one page image on disk. Width and Height are the scaled size used for frames and
    /// page offsets, and PageNumber is one-based for PDF pages and 1 for a single raster input.
    /// </summary>
    public class PdfImage
    {
        public string Path { get; private set; }

        public double Width { get; private set; }

        public double Height { get; private set; }

        public double PageNumber { get; private set; }

        public PdfImage(string path, double width, double height, int pageNo)
        {
            Path = path;
            Width = width;
            Height = height;
            PageNumber = pageNo;
        }
    }

    /// <summary>
    /// Traces 8-bit edge images into pixel chains. A value of 255 means an untraced edge pixel and
    /// 127 means already traced. Points keep X as the row and Y as the column throughout, matching
    /// Mat.Get(row, col).
    /// </summary>
    public static class PolylineDetector
    {
        // Pointが走査済みか判定するための値
        private const byte COLOR_VISITED = 127;

        /// <summary>
        /// エッジ画像の座標列を逐次判定してPolyline化する
        /// </summary>
        /// <param name="edge">エッジ画像</param>
        /// <param name="th_n">近接距離の閾値</param>
        /// <param name="th_c">コスト値の閾値</param>
        /// <returns></returns>
        public static List<RasterPolyline> Detect(Mat edge, double th_n = 4.0, double th_c = double.PositiveInfinity)
        {
            var polylines = new List<RasterPolyline>();
            // The fixed seed makes the choice of seed pixels, and therefore the whole result,
            // repeat exactly for the same image.
            var random = new System.Random(0);
            // 状態を保存するMatの複製を作っておく
            using (var drawingImage = edge.Clone())
            {
                // コスト値は常に折れ線を形成するような値であるべき
                th_c = Math.Min(th_c, th_n * th_n);

                // 画像の左上から右下に向けて、値が255のピクセルの座標リストを作る
                var points = GetEdgePoints(drawingImage);
                // With the defaults th_n = 4 and th_c = infinity, the clamp above leaves th_c =
                // 16. totalPoints counts the 255 pixels once and bounds the outer loop.
                int totalPoints = points.Count;
                int visistedPoints = 0;

                Console.WriteLine($"edge points: {totalPoints}");

                // 全Pointを走査するまで繰り返す
                while (visistedPoints < totalPoints)
                {
                    if (points.Count < 1)
                    {
                        // 値が255の座標が無くなれば終了判定
                        break;
                    }

                    // Progress is printed whenever the chain count is a multiple of 100, including
                    // once before the first chain.
                    if ((polylines.Count % 100) == 0)
                    {
                        Console.WriteLine($"detected {polylines.Count} lines");
                    }

                    // 座標リストからランダムに取った座標からPolylineを探索する
                    var index = random.Next(0, points.Count - 1);
                    // Each chain starts from one seed pixel, which is marked as traced and removed
                    // from the list at once, so no other chain can start from it.
                    var polyline = new RasterPolyline();
                    polyline.AddPoint(points[index]);

                    // Polyline構成済みの座標はエッジ画像から削除しておく
                    DeleteEdge(drawingImage, points[index]);
                    points.RemoveAt(index);
                    visistedPoints++;

                    // The chain first grows from the seed in one direction. When that end stops,
                    // the chain is reversed once and grows from the seed's other side, and the
                    // second stop ends it.
                    bool isSearchBackward = true;

                    while (true)
                    {
                        // LastPoint is the growing end, which after Reverse is the front of the
                        // stored list.
                        var p = polyline.LastPoint;

                        // 近接距離の範囲内にある座標列を取得する
                        var nextPoints = SearchNeighboringPoints(drawingImage, p, th_n);

                        // 近接の点座標が無ければ
                        if (nextPoints.Count < 1)
                        {
                            // 周囲の走査済みの終端座標を取得する
                            var nextTerminals = SearchNeighboringTerminals(drawingImage, p, 2.0);

                            // With no untraced pixel within th_n, the end may still join an
                            // already traced pixel within radius 2 (13 candidate offsets). This
                            // links the chain to an earlier one at a junction; the terminal is
                            // added but, being traced already, not consumed again.
                            if (nextTerminals.Count > 0)
                            {
                                if (polyline.PointCount <= 2)
                                {
                                    // With two or fewer points there is no direction yet, so the
                                    // nearest terminal wins.
                                    var nextP = nextTerminals.OrderBy(q => Distance(q, p)).First();

                                    // 終端座標があれば追加する
                                    polyline.AddPoint(nextP);
                                }
                                else
                                {
                                    // 前の座標から、点の線分と次の点への線分のコストを計算する
                                    var prevP = polyline.GetPointFromLast(1);
                                    var prevPrevP = polyline.GetPointFromLast(2);

                                    // The direction estimate is the latest step plus 0.47 of the
                                    // step before it, normalised. Example: prevPrevP (0,0), prevP
                                    // (1,0), p (2,0) gives (1.47, 0), unit (1, 0).
                                    var v0 = p.X - prevP.X + 0.47 * (prevP.X - prevPrevP.X);
                                    var v1 = p.Y - prevP.Y + 0.47 * (prevP.Y - prevPrevP.Y);
                                    var norm = Math.Sqrt(v0 * v0 + v1 * v1);
                                    var unitVector = new OpenCvSharp.Point2d(v0 / norm, v1 / norm);

                                    foreach (var t in nextTerminals.OrderBy(q => GetCost(q, p, unitVector)))
                                    {
                                        // The two previous points are traced pixels too, so they
                                        // are skipped to keep the chain from stepping back onto
                                        // its own last points.
                                        if (t.X == prevP.X && t.Y == prevP.Y)
                                        {
                                            continue;
                                        }
                                        if (t.X == prevPrevP.X && t.Y == prevPrevP.Y)
                                        {
                                            continue;
                                        }
                                        // 終端座標があれば追加する
                                        polyline.AddPoint(t);

                                        break;
                                    }
                                }
                            }

                            // Whether or not a terminal was joined, this end is finished: the
                            // first time, the chain flips to grow from the seed's other side; the
                            // second time, the search stops.
                            if (!isSearchBackward)
                            {
                                // 前後双方向の探索が終了したら終了
                                break;
                            }

                            // 後方(左上)の点も登録できるように、ポリラインの座標列の方向を逆にする
                            isSearchBackward = false;
                            polyline.Reverse();
                        }
                        // 近接の点座標があればPolylineに登録
                        else
                        {
                            Point nextPoint;
                            // polylineの点数が2以下ならコスト計算せずに追加
                            if (polyline.PointCount <= 2)
                            {
                                // The nearest candidate comes first; ties keep the offset order
                                // from GetPointsInsideCircle because OrderBy is stable.
                                nextPoint = nextPoints.OrderBy(q => Distance(q, p)).First();
                            }
                            else
                            {
                                // 前の座標から、点の線分と次の点への線分のコストを計算する
                                var prevP = polyline.GetPointFromLast(1);
                                var prevPrevP = polyline.GetPointFromLast(2);

                                var v0 = p.X - prevP.X + 0.47 * (prevP.X - prevPrevP.X);
                                var v1 = p.Y - prevP.Y + 0.47 * (prevP.Y - prevPrevP.Y);
                                var norm = Math.Sqrt(v0 * v0 + v1 * v1);
                                var unitVector = new OpenCvSharp.Point2d(v0 / norm, v1 / norm);

                                // コストが最も低い次の点を探す
                                nextPoint = nextPoints.OrderBy(q => GetCost(q, p, unitVector)).First();
                                // A best cost above th_c means every candidate bends too sharply
                                // or lies too far behind, so this end is treated like a dead end:
                                // try a terminal, then reverse or stop. The rejected candidate
                                // stays untraced and can seed or join a later chain.
                                if (GetCost(nextPoint, p, unitVector) > th_c)
                                {
                                    // コストが閾値を超えていれば、点座標列周囲に終端座標がないかを探索する
                                    var nextTerminals = SearchNeighboringTerminals(drawingImage, p, 2.0);
                                    if (nextTerminals.Count > 0)
                                    {
                                        foreach (var t in nextTerminals.OrderBy(q => GetCost(q, p, unitVector)))
                                        {
                                            if (t.X == prevP.X && t.Y == prevP.Y)
                                            {
                                                continue;
                                            }
                                            if (t.X == prevPrevP.X && t.Y == prevPrevP.Y)
                                            {
                                                continue;
                                            }
                                            polyline.AddPoint(t);
                                            break;
                                        }
                                    }
                                    if (!isSearchBackward)
                                    {
                                        break;
                                    }
                                    isSearchBackward = false;
                                    polyline.Reverse();
                                    // continue restarts the inner loop from the new end without
                                    // adding nextPoint.
                                    continue;
                                }
                            }

                            // 次のPointを追加する
                            polyline.AddPoint(nextPoint);

                            // 探索済なら削除する
                            DeleteEdge(drawingImage, nextPoint);
                            // The pixel is removed by its coordinates, scanning the whole list, so
                            // later seed picks never return to it; each removal counts one more
                            // visited point.
                            points.RemoveAll(q => (q.X == nextPoint.X && q.Y == nextPoint.Y));
                            visistedPoints++;
                        }
                    }

                    // 点数が3以上の場合は折れ線を単純化する
                    if (polyline.PointCount > 2)
                    {
                        // The ends count as touching when they are 8-neighbours: (0,0) and (1,1),
                        // at distance 1.414, close the chain, while (0,0) and (2,0) do not.
                        var p0 = polyline.Points.First.Value;
                        var p1 = polyline.Points.Last.Value;
                        var diff = p0.DistanceTo(p1);
                        var isClosed = (diff <= Math.Sqrt(2.0) + 0.001);

                        // Douglas–Peucker simplification with a 0.5-pixel tolerance on the open
                        // chain removes collinear pixel steps. Closedness is decided on the raw
                        // ends beforehand and then set on the result.
                        var simplePoints = Cv2.ApproxPolyDP(polyline.Points, 0.5, false);
                        var simplified = new RasterPolyline();
                        foreach (var sp in simplePoints)
                        {
                            simplified.AddPoint(sp);
                        }
                        if (isClosed)
                        {
                            simplified.Close();
                        }
                        polylines.Add(simplified);
                    }
                    else
                    {
                        // Chains of one or two points are kept unsimplified and open; DwgExporter
                        // later drops the single-point ones.
                        polylines.Add(polyline);
                    }
                }
            }
            return polylines;
        }

        /// <summary>
        /// Cost of stepping from lineEnd to p: squared distance minus 0.99 times the signed
        /// projection on the direction. With direction (1,0) from (2,0): (3,0) costs 1 − 0.99 =
        /// 0.01, (2,1) costs 1, (1,0) costs 1.99, and (4,0) costs 4 − 1.98 = 2.02. Short forward
        /// steps therefore win and backward steps are penalised.
        /// </summary>
        private static double GetCost(Point p, Point lineEnd, OpenCvSharp.Point2d unitVector)
        {
            int parallelBaseX = p.X - lineEnd.X;
            int parallelBaseY = p.Y - lineEnd.Y;

            var distanceSquared = parallelBaseX * parallelBaseX + parallelBaseY * parallelBaseY;

            var parallelAxisLength = parallelBaseX * unitVector.X + parallelBaseY * unitVector.Y;
            return distanceSquared - 0.99 * parallelAxisLength;
        }

        /// <summary>
        /// 近接距離の範囲内にある座標列を取得する
        /// </summary>
        /// <param name="edge">エッジ画像</param>
        /// <param name="p">点座標</param>
        /// <param name="th_c">円の半径</param>
        /// <returns></returns>
        private static List<Point> SearchNeighboringPoints(Mat edge, Point p, double th_c)
        {
            // Offsets are bounds-checked with X against rows (Height) and Y against columns
            // (Width). Only pixels still at 255 count, so the center, already set to 127, is never
            // returned.
            var points = new List<Point>();
            foreach (var t in GetPointsInsideCircle(p, th_c))
            {
                if (t.X >= 0 && edge.Height > t.X && 0 <= t.Y && edge.Width > t.Y)
                {
                    if (edge.Get<byte>(t.X, t.Y) == 255)
                    {
                        points.Add(t);
                    }
                }
            }
            return points;
        }

        private static List<Point> SearchNeighboringTerminals(Mat edge, Point p, double th_c)
        {
            // Same neighbourhood scan as SearchNeighboringPoints, but it returns traced pixels
            // (127) other than p itself. These may belong to earlier chains or to the current one.
            var points = new List<Point>();
            foreach (var t in GetPointsInsideCircle(p, th_c))
            {
                if (t.X >= 0 && edge.Height > t.X && 0 <= t.Y && edge.Width > t.Y)
                {
                    if (t.X == p.X && t.Y == p.Y)
                    {
                        continue;
                    }
                    if (edge.Get<byte>(t.X, t.Y) == COLOR_VISITED)
                    {
                        points.Add(t);
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// ユークリッド距離(線分の長さ)を返す
        /// </summary>
        /// <param name="p0">座標0</param>
        /// <param name="p1">座標1</param>
        /// <returns></returns>
        private static double Distance(Point p0, Point p1)
        {
            // Used only to rank candidates while a chain has too few points for a direction.
            return Math.Sqrt(Math.Pow(p0.X - p1.X, 2) + Math.Pow(p0.Y - p1.Y, 2));
        }

        /// <summary>
        /// 画素の値が255の点座標を追加したリストを返す
        /// </summary>
        /// <param name="edge"></param>
        /// <returns></returns>
        private static List<Point> GetEdgePoints(Mat edge)
        {
            // Scans row by row, so the list runs from top-left to bottom-right with X = row and Y
            // = column; Get<byte> reads the image as 8-bit.
            var points = new List<Point>();
            for (int x = 0; x < edge.Height; x++)
            {
                for (int y = 0; y < edge.Width; y++)
                {
                    if (edge.Get<byte>(x, y) == 255)
                    {
                        points.Add(new Point(x, y));
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// 中心点と半径から円座標を作成して、円の内部座標を格納したリストを作成する
        /// </summary>
        /// <param name="center">中心座標</param>
        /// <param name="radius">半径</param>
        /// <returns></returns>
        private static List<Point> GetPointsInsideCircle(Point center, double radius)
        {
            // Offsets are built per integer dx with |dy| ≤ floor(sqrt(r² − dx²)) after flooring
            // the radius, with the center included and no bounds check. Example: radius 2 gives 5
            // + 3 + 3 + 1 + 1 = 13 points and radius 4 gives 49. Their order, by dx then dy,
            // settles ties in the callers' OrderBy.
            var list = new List<Point>();
            var r = (int)Math.Floor(radius);
            foreach (var x in Enumerable.Range(-r, 2 * r + 1))
            {
                // 三平方の定理から Y の値を決める
                var yr = (int)Math.Floor(Math.Sqrt(r * r - x * x));

                foreach (var y in Enumerable.Range(-yr, 2 * yr + 1))
                {
                    list.Add(new Point(center.X + x, center.Y + y));
                }
            }
            return list;
        }

        /// <summary>
        /// 走査済フラグを立てる
        /// </summary>
        /// <param name="edge"></param>
        /// <param name="p"></param>
        private static void DeleteEdge(Mat edge, Point p)
        {
            // 127 takes the pixel out of the 255 searches while leaving it findable as a terminal.
            edge.Set(p.X, p.Y, COLOR_VISITED);
        }
    }
}
