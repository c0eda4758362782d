/*
 * Turns numbered copies of a paper layout into a flat model-space drawing. EditLayout2 picks the
 * layouts named from a base name plus a separator and an integer above 1. For each, it records the
 * first viewport numbered above 1 and clones the model-space entities that meet that viewport's
 * model window into the layout, mapped to paper space. It then erases entities on frozen layers
 * and trims what crosses the viewport edge, exploding block references where needed. Model space
 * is then emptied, all layout content is cloned back into it, the old layouts are replaced,
 * optional purges run and the active view is fitted to the extents. The _cache of bounding boxes
 * is filled only during the copy loop and is cleared in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace ExportLayout
{
  /// <summary>
  /// 各レイアウトに用意されているレイアウトを作成する
  /// </summary>
  public partial class Preprocessor
  {
    /// <summary>
    /// When true, TrimEntities explodes every block reference that survives the intersection test,
    /// even one lying fully inside the viewport window.
    /// </summary>
    private bool _explodeAllEntities = false;
    /// <summary>
    /// When true, EditLayout2 runs the purge sequence after the content has been moved into model
    /// space.
    /// </summary>
    private bool _purgeObjects = false;
    /// <summary>
    /// Maps a model-space entity's ObjectId to the four edge coordinates returned by
    /// GeometryUtil.GetEdgeCoordinates, so later viewports don't recompute bounding points. A null
    /// value may be stored and is read as "no intersection". Only the cached Intersects overload
    /// uses it.
    /// </summary>
    private Dictionary<ObjectId, Tuple<double, double, double, double>> _cache = new Dictionary<ObjectId, Tuple<double, double, double, double>>();

    /// <summary>
    /// Both options default to false, so a plain construction copies and trims without forced
    /// explosion or purging.
    /// </summary>
    public Preprocessor(bool explodeAllEntities = false, bool purgeObjects = false)
    {
      this._explodeAllEntities = explodeAllEntities;
      this._purgeObjects = purgeObjects;
    }

    /// <summary>
    /// Prints an indented label and the stopwatch's elapsed seconds to the console.
    /// </summary>
    private void ShowElapsedTime(string label, Stopwatch sw)
    {
      Console.WriteLine($"    {label}: {sw.Elapsed.TotalSeconds} secs");
    }

    /// <summary>
    /// Overload for a total summed by hand over several stopwatch runs.
    /// </summary>
    private void ShowElapsedTime(string label, double seconds)
    {
      Console.WriteLine($"    {label}: {seconds} secs");
    }

    /// <summary>
    /// Returns false only when layoutName is null or empty, and true otherwise, even when no layout
    /// matched. It changes the database in place: layouts, model space, symbol tables and the
    /// active view all change.
    /// </summary>
    public bool EditLayout2(Database database, string layoutName)
    {
      if (String.IsNullOrEmpty(layoutName))
      {
        return false;
      }

      Stopwatch sw = new Stopwatch();
      // Per-phase totals summed over every processed layout and printed once after the loop.
      Dictionary<string, double> elapsedTime = new Dictionary<string, double>()
      {
        { "copy", 0.0 },
        { "trim", 0.0 }
      };

      List<string> layoutNames = DwgAccess.GetLayoutNames(database, true);

      sw.Start();
      sw.Stop();

      Dictionary<int, Tuple<ObjectId, LayoutModel>> layouts = new Dictionary<int, Tuple<ObjectId, LayoutModel>>();

      foreach (string name in layoutNames)
      {
        // The character right after the base name is skipped without being checked. For example,
        // base "A" and name "A_3" give length 3 > 2, the substring is "3" and n = 3, so it is
        // taken. "A_1" fails n > 1, and "A" alone fails the length test.
        if (name.StartsWith(layoutName) && (name.Length > layoutName.Length + 1))
        {
          // レイアウト名が整数かどうかを判定する
          string str = name.Substring(layoutName.Length + 1);
          int n;
          if (Int32.TryParse(str, out n) && (n > 1))
          {
            LayoutModel item = new LayoutModel(name, string.Empty);
            ObjectId layoutId = ObjectId.Null;
            using (var trans = database.TransactionManager.StartTransaction())
            {
              layoutId = DwgAccess.GetLayoutId(database, trans, name);
              var layout = trans.GetObject(layoutId, OpenMode.ForRead) as Layout;
              // Only the first viewport numbered above 1 is kept because of the break below.
              // Number 1 is the paper-space view of the layout itself. A layout without one gets a
              // model with no viewports, and the main loop skips it with a warning.
              foreach (ObjectId vpId in layout.GetViewports())
              {
                var viewport = trans.GetObject(vpId, OpenMode.ForRead) as Viewport;
                if (viewport.Number > 1)
                {
                  // The layer names frozen in this viewport are stored on the model. Later steps
                  // drop entities on those layers: the erase pass after copying, and ExplodeEntity
                  // for exploded pieces.
                  var m = new ViewportModel(viewport, willExport: true);
                  // このビューポートレイアウトの凍結レイヤを保存する
                  foreach (ObjectId oid in viewport.GetFrozenLayers())
                  {
                    var l = trans.GetObject(oid, OpenMode.ForRead) as LayerTableRecord;
                    m.AddFrozenLayer(l.Name);
                  }
                  // ビューポートを追加
                  item.AddViewport(m);
                  break;
                }
              }
              trans.Commit();
            }
            // Keyed by the parsed integer, so two names with the same number but different
            // separators keep only the one enumerated last.
            layouts[n] = Tuple.Create(layoutId, item);
          }
        }
      }

      // タイルモードを変更
      database.TileMode = true;

      try
      {
        // The cache is created fresh before the loop and cleared in the finally block. Bounds are
        // reused across layouts within this call but never leak into another call.
        InitializeCache();

        foreach (var item in layouts)
        {
          var layoutId = item.Value.Item1;
          var layoutItem = item.Value.Item2;

          // レイアウトに貼り付けられているビューポート
          if (layoutItem.Viewports.Count() < 1)
          {
            Trace.WriteLine($"[warn] {layoutItem.LayoutName} has no viewports");
            continue;
          }

          // Only the first stored viewport is used. The collection step above stores at most one
          // per layout.
          ViewportModel viewportModel = layoutItem.Viewports.First();

          // ビューポートとModelSpaceが交差するEntityを全て取得する。但し、Xline,Rayは全てが含まれる
          // 交差するEntityはレイアウトにコピーする
          if (viewportModel.IsValid)
          {
            sw.Restart();
            CopyEntities(database, layoutId, viewportModel);
            sw.Stop();
            elapsedTime["copy"] += sw.Elapsed.TotalSeconds;

            // Runs after CopyEntities and before TrimEntities. Frozen-layer entities, whether
            // newly copied or already in the layout, are erased before trimming, so they are never
            // exploded or trimmed.
            using (var trans = database.TransactionManager.StartTransaction())
            {
              var layout = trans.GetObject(layoutId, OpenMode.ForRead) as Layout;
              var blockTableRecord = trans.GetObject(layout.BlockTableRecordId, OpenMode.ForRead) as BlockTableRecord;

              foreach (var id in blockTableRecord)
              {
                // Erased objects are not opened (openErased false), and entities on locked layers
                // are forced open (last argument true).
                var obj = trans.GetObject(id, OpenMode.ForRead, false, true);

                if (obj == null) { continue; }
                // The viewport entity itself must stay in place, even if its layer is frozen in
                // the viewport.
                if (obj is Viewport) { continue; }
                if (!(obj is Entity)) { continue; }

                var entity = obj as Entity;
                if (viewportModel.IsFrozen(entity.Layer))
                {
                  entity.UpgradeOpen();
                  entity.Erase();
                  entity.DowngradeOpen();
                }
              }

              trans.Commit();
            }
            sw.Restart();
            TrimEntities(database, layoutId, viewportModel);
            sw.Stop();
            elapsedTime["trim"] += sw.Elapsed.TotalSeconds;
          }
        }
      }
      finally
      {
        ClearCache();
      }

      foreach (var item in elapsedTime)
      {
        ShowElapsedTime(item.Key, item.Value);
      }

      sw.Restart();
      // Model space is emptied first, so after the next step it holds only what was cloned back
      // from the layouts.
      ClearEntitiesOnModelSpace(database);
      sw.Stop();
      ShowElapsedTime("erase entities", sw);

      sw.Restart();
      CopyEntitiesToModelSpace(database);
      sw.Stop();
      ShowElapsedTime("move entities", sw);

      // Each purge runs in its own transaction and commits before the next one starts.
      if (this._purgeObjects)
      {
        sw.Restart();
        PurgeXrefs(database); // 参照を消去
        sw.Stop();
        ShowElapsedTime("purge references", sw);

        sw.Restart();
        PurgeDimStyles(database); // Remove unused DimensionTableRecord
        sw.Stop();
        ShowElapsedTime("purge dimension styles", sw);

        sw.Restart();
        PurgeMLeaderStyles(database); // Remove unused MLeaderStyle
        sw.Stop();
        ShowElapsedTime("purge line types", sw);

        sw.Restart();
        PurgeMLineStyles(database); // Remove unused MLineStyle
        sw.Stop();
        ShowElapsedTime("purge mline types", sw);

        sw.Restart();
        PurgeBlockDefinitions(database);
        sw.Stop();
        ShowElapsedTime("purge block definitions", sw);

        sw.Restart();
        PurgeLayers(database);
        sw.Stop();
        ShowElapsedTime("purge layers", sw);

        sw.Restart();
        PurgeTextStyles(database); // Remove unused TextStyleTableRecord
        sw.Stop();
        ShowElapsedTime("purge text styles", sw);

        sw.Restart();
        PurgeLineTypes(database); // Remove unused LinetypeTableRecord
        sw.Stop();
        ShowElapsedTime("purge line types", sw);
      }

      // 最大値・最小値の更新、画面表示範囲の更新
      database.UpdateExt(true);

      // 上記処理が実行されているドキュメントがアクティブのままなので、
      // ビューポートを選びなおして、画面表示領域を更新する。

      using (var trans = database.TransactionManager.StartTransaction())
      {
        // Collects every viewport-table record whose name matches "*Active". When there is only
        // one, nothing here changes, and the view set in CopyEntitiesToModelSpace stays in place.
        using (var ids = new ObjectIdCollection())
        {
          var viewportTable = trans.GetObject(database.ViewportTableId, OpenMode.ForRead) as ViewportTable;
          foreach (ObjectId id in viewportTable)
          {
            var record = trans.GetObject(id, OpenMode.ForRead) as ViewportTableRecord;
            if (record.Name.IsEqualTo("*Active"))
            {
              ids.Add(id);
            }
          }
          if (ids.Count > 1)
          {
            // Every "*Active" record after the first is erased, leaving a single active view
            // record.
            for (int i = 1; i < ids.Count; i++)
            {
              var vp = trans.GetObject(ids[i], OpenMode.ForWrite) as ViewportTableRecord;
              if (vp != null)
              {
                vp.Erase(true);
              }
            }

            var vptr = trans.GetObject(ids[0], OpenMode.ForWrite) as ViewportTableRecord;
            if (vptr != null)
            {
              using (var plane = new Plane(Point3d.Origin, Vector3d.ZAxis))
              {
                Point2d emin = database.Extmin.Convert2d(plane);
                Point2d emax = database.Extmax.Convert2d(plane);
                Vector2d diagonal = emin.GetVectorTo(emax);
                // A 0.1 floor keeps a degenerate extent from giving a zero-sized view. For
                // example, extents (0,0)–(200,100) give the center (100,50), width 202 and height
                // 101 after the 1% margin below.
                double width = Math.Max(Math.Abs(emax.X - emin.X), 0.1);
                double height = Math.Max(Math.Abs(emax.Y - emin.Y), 0.1);

                vptr.CenterPoint = emin + 0.5 * diagonal;
                vptr.Width = 1.01 * width;
                vptr.Height = 1.01 * height;
                // Lower-left (0,0) and upper-right (1,1) make this single view cover the whole
                // display area.
                vptr.LowerLeftCorner = new Point2d(0, 0);
                vptr.UpperRightCorner = new Point2d(1, 1);
              }
            }
          }
        }
        trans.Commit();
      }

      return true;
    }

    private void InitializeCache()
    {
      _cache = new Dictionary<ObjectId, Tuple<double, double, double, double>>();
    }

    private void ClearCache()
    {
      _cache.Clear();
    }

    /// <summary>
    /// Reads the entity's bounds from _cache, or computes and caches them, and tests them against
    /// the model-space window msMin–msMax. Entities with no bounding points are handled by type:
    /// Xline and Ray are tested as an infinite line and a ray against the window, and any other
    /// type returns false. None of these are cached, so they are recomputed on every call.
    /// </summary>
    private bool Intersects(Transaction trans, Entity entity, Point2d msMin, Point2d msMax)
    {
      var k = entity.ObjectId;

      Tuple<double, double, double, double> e = null;

      if (_cache.ContainsKey(k))
      {
        e = _cache[k];
      }
      else
      {
        using (var bps = GeometryUtil.GetBoundingPoints(trans, entity))
        {
          if ((bps == null) || (bps.Count < 1))
          {
            // おそらく XLine, Ray
            if (entity is Xline)
            {
              var l = entity as Xline;
              var p1 = new Point2d(l.BasePoint.X, l.BasePoint.Y);
              var p2 = new Point2d(l.SecondPoint.X, l.SecondPoint.Y);
              using (var line = new Line2d(p1, p2))
              using (var points = GeometryUtil.GetIntersections(line, msMin, msMax))
              {
                return (points.Count > 0);
              }
            }
            else if (entity is Ray)
            {
              var r = entity as Ray;
              var p1 = new Point2d(r.BasePoint.X, r.BasePoint.Y);
              var p2 = new Point2d(r.SecondPoint.X, r.SecondPoint.Y);
              using (var ray = new Ray2d(p1, p2))
              using (var points = GeometryUtil.GetIntersections(ray, msMin, msMax))
              {
                return (points.Count > 0);
              }
            }
            else
            {
              return false;
            }
          }

          // Reached only when bounding points exist. The result is cached even if null, and a null
          // result then makes every call return false.
          e = GeometryUtil.GetEdgeCoordinates(bps);
        }

        _cache[k] = e;
      }

      if (e == null)
      {
        return false;
      }
      return GeometryUtil.Intersects(e, msMin, msMax);
    }


    /// <summary>
    /// ビューポートに交差する要素をコピーする
    /// </summary>
    /// <param name="database"></param>
    /// <param name="layoutId"></param>
    /// <param name="viewport"></param>
    private void CopyEntities(Database database, ObjectId layoutId, ViewportModel viewport)
    {
      // Returns nothing. It clones the intersecting entities into the layout in one transaction
      // and prints the timing for the check, transform and add phases.
      Stopwatch sw = new Stopwatch();

      sw.Start();
      sw.Stop();

      Dictionary<string, double> elapsed = new Dictionary<string, double>()
      {
        { "check", 0.0 },
        { "transform", 0.0 },
        { "add", 0.0 }
      };

      using (var trans = database.TransactionManager.StartTransaction())
      {
        using (var plane = new Plane(Point3d.Origin, Vector3d.ZAxis))
        {
          Point2d msCenter = viewport.CenterMS.Convert2d(plane);
          Point2d psCenter = viewport.CenterPS.Convert2d(plane);
          Point2d msMin = viewport.MinPointMS.Convert2d(plane);
          Point2d msMax = viewport.MaxPointMS.Convert2d(plane);
          double scale = viewport.Scale;
          double twist = viewport.TwistAngle;
          // The steps are applied in order: move msCenter to the origin, scale, rotate by the
          // twist, then move to psCenter, because each PreMultiplyBy applies after the existing
          // transform. Example: msCenter (1000,500), scale 0.01, twist 0 and psCenter (150,100)
          // map the model point (1100,500) to (100,0), then to (1,0), then to (151,100).
          var mt = Matrix3d.Displacement(new Vector3d(-msCenter.X, -msCenter.Y, 0.0));
          mt = mt.PreMultiplyBy(Matrix3d.Scaling(scale, Point3d.Origin));
          mt = mt.PreMultiplyBy(Matrix3d.Rotation(twist, Vector3d.ZAxis, Point3d.Origin));
          mt = mt.PreMultiplyBy(Matrix3d.Displacement(new Vector3d(psCenter.X, psCenter.Y, 0.0)));
          var layout = trans.GetObject(layoutId, OpenMode.ForRead) as Layout;
          // The layout's record is opened for write because the clones are appended to it. Model
          // space is only read.
          var layoutRecord = trans.GetObject(layout.BlockTableRecordId, OpenMode.ForWrite) as BlockTableRecord;
          var blockTable = trans.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
          var modelSpaceRecord = trans.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;

          // ここではブロック展開しない

          foreach (var id in modelSpaceRecord)
          {
            // Non-entities cast to null and are skipped. So are hidden entities, so invisible
            // objects never reach the layout.
            var obj = trans.GetObject(id, OpenMode.ForRead, false, true) as Entity;
            if (obj == null) { continue; }
            if (!obj.Visible) { continue; }
            sw.Restart();

            // 通常は、ここがほぼ95%の時間を費やす
            bool intersects = Intersects(trans, obj, msMin, msMax);

            sw.Stop();
            elapsed["check"] += sw.Elapsed.TotalSeconds;

            if (!intersects) { continue; }

            // Only entities whose bounds meet the viewport's model window are cloned. Block
            // references are cloned whole here, and exploding is left to TrimEntities.
            using (var cloneobj = obj.Clone() as Entity)
            {
              if (cloneobj != null)
              {
                sw.Restart();

                cloneobj.TransformBy(mt);

                // LinetypeScaleは別途修正が必要
                cloneobj.LinetypeScale = scale * obj.LinetypeScale; // パターンとしての意味あり。
                if (obj is Hatch)
                {
                  var hatch = obj as Hatch;
                  var cloneHatch = cloneobj as Hatch;
                  if (hatch.Annotative == AnnotativeStates.False)
                  {
                    cloneHatch.Annotative = AnnotativeStates.True; // したほうが良い
                    cloneHatch.PatternScale = hatch.PatternScale;  // これが無い場合は印刷で差が出る
                  }
                }

                sw.Stop();
                elapsed["transform"] += sw.Elapsed.TotalSeconds;

                sw.Restart();

                layoutRecord.AppendEntity(cloneobj);
                trans.AddNewlyCreatedDBObject(cloneobj, true);

                sw.Stop();

                elapsed["add"] += sw.Elapsed.TotalSeconds;
              }
            }
          }

          trans.Commit();
        }
      }

      foreach (var item in elapsed)
      {
        ShowElapsedTime(item.Key, item.Value);
      }
    }

    /// <summary>
    /// ビューポートにトリムする。
    /// </summary>
    /// <param name="database"></param>
    /// <param name="layoutId"></param>
    /// <param name="viewportModel"></param>
    private void TrimEntities(Database database, ObjectId layoutId, ViewportModel viewportModel)
    {
      // Works in two passes over the layout's record: first it removes what misses the paper-space
      // window and explodes the block references that need it, then it trims whatever still
      // crosses the edge. An exception escaping both inner handlers is only logged. The
      // transaction is then disposed without Commit, so all changes from this call are discarded.
      try
      {
        using (var trans = database.TransactionManager.StartTransaction())
        {
          using (var plane = new Plane(Point3d.Origin, Vector3d.ZAxis))
          {
            // Uses the paper-space window, because the entities now live in the layout.
            Point2d minPoint = viewportModel.MinPointPS.Convert2d(plane);
            Point2d maxPoint = viewportModel.MaxPointPS.Convert2d(plane);
            // The trimmer is built once for the window and viewport and reused for every entity in
            // the second pass.
            var trimmer = new EntityTrimmer(minPoint, maxPoint, viewportModel);
            var layout = trans.GetObject(layoutId, OpenMode.ForRead) as Layout;
            var blockTableRecord = trans.GetObject(layout.BlockTableRecordId, OpenMode.ForWrite) as BlockTableRecord;

            foreach (var id in blockTableRecord)
            {
              var obj = trans.GetObject(id, OpenMode.ForRead, false, true) as Entity;
              if (obj == null) { continue; }
              if (!obj.Visible) { continue; }

              // The argument order selects the uncached overload. The cache holds model-space
              // bounds keyed by model-space ids and does not apply to paper-space clones. An
              // entity whose bounds can't be read also gets false here and is erased.
              if (!Intersects(obj, trans, minPoint, maxPoint))
              {
                obj.UpgradeOpen();
                obj.Erase();
                obj.DowngradeOpen();
                continue;
              }

              if (obj is BlockReference)
              {
                //
                // add contents below of the block reference
                //

                if (_explodeAllEntities || !GeometryUtil.IsInside(trans, obj, minPoint, maxPoint))
                {
                  // explode the block reference and trim the contents
                  try
                  {
                    obj.UpgradeOpen();
                    // With willErase true, the exploded pieces are appended to this same layout
                    // record and the reference is erased once it yields any pieces. A failed
                    // explosion is logged and the reference stays.
                    ExplodeEntity(obj, trans, blockTableRecord, viewportModel, minPoint, maxPoint, true); // add contents to this block record and erase any blocks: inefficient
                  }
                  catch (Exception e)
                  {
                    Trace.WriteLine(e.Message + "\r\n" + e.StackTrace);
                  }
                  finally
                  {
                    obj.DowngradeOpen();
                  }
                }
              }
            }

            // trimming
            foreach (var id in blockTableRecord) // ①途中でExplodeされて要素数が増える
            {
              var obj = trans.GetObject(id, OpenMode.ForRead, false, true) as Entity;
              if (obj == null) { continue; }
              if (obj is Viewport) { continue; }
              if (!obj.Visible) { continue; }
              if (obj.IsErased) { continue; }

              try
              {
                // Entities fully inside the window need no trimming. The rest are handed to the
                // trimmer with the record so it can edit or add geometry. A failure on one entity
                // is logged and does not stop the loop.
                if (GeometryUtil.IsInside(trans, obj, minPoint, maxPoint)) { continue; }
                trimmer.Trim(obj, trans, blockTableRecord);
              }
              catch (Exception e)
              {
                Trace.WriteLine(e.Message + ": " + obj.GetType().FullName + "\r\n" + e.StackTrace);
              }
            }

            trans.Commit();
          }
        }
      }
      catch (Exception e)
      {
        Trace.WriteLine(e.Message + "\r\n" + e.StackTrace);
      }
    }

    /// <summary>
    /// Erases every entity in model space inside one committed transaction. Entities on locked
    /// layers are forced open for write.
    /// </summary>
    private void ClearEntitiesOnModelSpace(Database database)
    {
      using (var trans = database.TransactionManager.StartTransaction())
      {
        var blockTable = trans.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
        var blockTableRecord = trans.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;

        foreach (var id in blockTableRecord)
        {
          var obj = trans.GetObject(id, OpenMode.ForWrite, false, true);
          if (obj == null) { continue; }

          var entity = obj as Entity;
          if (entity == null) { continue; }

          entity.Erase();
        }

        trans.Commit();
      }
    }

    /// <summary>
    /// Clones every non-viewport entity of every layout except model space into model space,
    /// including layouts that were not processed. It then fits the active view to the new extents
    /// and replaces all those layouts with two new empty ones.
    /// </summary>
    private void CopyEntitiesToModelSpace(Database database)
    {
      List<string> layoutNames = new List<string>();

      using (var trans = database.TransactionManager.StartTransaction())
      {
        var blockTable = trans.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
        var modelSpaceRecord = trans.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
        var layoutDictionary = trans.GetObject(database.LayoutDictionaryId, OpenMode.ForRead) as DBDictionary;

        foreach (var entry in layoutDictionary)
        {
          var layout = trans.GetObject(entry.Value, OpenMode.ForRead) as Layout;
          if (layout == null) { continue; }
          // The layout whose record is model space is skipped, so model space isn't copied onto
          // itself and is never deleted below.
          if (layout.BlockTableRecordId == blockTable[BlockTableRecord.ModelSpace]) { continue; }
          // Only the names of the layouts copied here are collected for deletion afterwards.
          layoutNames.Add(layout.LayoutName);
          var blockTableRecord = trans.GetObject(layout.BlockTableRecordId, OpenMode.ForRead) as BlockTableRecord;

          foreach (var id in blockTableRecord)
          {
            var obj = trans.GetObject(id, OpenMode.ForRead, false, true) as Entity;
            if (obj == null) { continue; }
            if (obj is Viewport) { continue; }

            using (var cloneobj = obj.Clone() as Entity)
            {
              modelSpaceRecord.AppendEntity(cloneobj);
              trans.AddNewlyCreatedDBObject(cloneobj, true);
            }
          }
        }

        database.TileMode = true; // necessary

        // The extents are refreshed so Extmin and Extmax include the newly cloned entities before
        // the view is sized from them.
        database.UpdateExt(true);

        var vpt = trans.GetObject(database.ViewportTableId, OpenMode.ForRead) as ViewportTable;
        var vptr = trans.GetObject(vpt["*Active"], OpenMode.ForWrite) as ViewportTableRecord;
        var emax = database.Extmax;
        var emin = database.Extmin;
        // Half the extents vector, so center is the midpoint. Example: extents (0,0)–(400,300)
        // give the center (200,150), width 400 and height 300, with no margin.
        var diagonal = (emax - emin) / 2;
        var center = emin + diagonal;
        vptr.CenterPoint = new Point2d(center.X, center.Y);
        vptr.Height = (emax.Y - emin.Y);
        vptr.Width = (emax.X - emin.X);

        database.UpdateExt(true);

        trans.Commit();
      }

      try
      {
        // LayoutManager.Current acts on the working database, so this database is made the working
        // one for the layout edits and reset to null in the finally block, even if an edit throws.
        HostApplicationServices.WorkingDatabase = database;
        var mgr = LayoutManager.Current;
        // The two new layouts are created before any old one is deleted.
        mgr.CreateLayout("Layout1");  // need 2 layouts because 1 layout is deleted
        mgr.CreateLayout("Layout2");
        foreach (string layoutName in layoutNames)
        {
          mgr.DeleteLayout(layoutName);
        }
      }
      finally
      {
        HostApplicationServices.WorkingDatabase = null;
      }
    }

    /// <summary>
    /// Uncached bounds test against a paper-space window. Any exception, including one thrown when
    /// GetBoundingPoints returns null, is logged and turned into false, and the caller in
    /// TrimEntities then erases the entity.
    /// </summary>
    private bool Intersects(Entity entity, Transaction trans, Point2d minPoint, Point2d maxPoint)
    {
      try
      {
        var bps = GeometryUtil.GetBoundingPoints(trans, entity);
        if (bps.Count < 1) { return false; }
        var e = GeometryUtil.GetEdgeCoordinates(bps);
        return GeometryUtil.Intersects(e, minPoint, maxPoint);
      }
      catch (Exception e)
      {
        Trace.WriteLine(e.Message + ": " + entity.GetType().FullName + "\r\n" + e.StackTrace);
        return false; // remove this entity
      }
    }

    /// <summary>
    /// Explodes entity and appends its pieces to btr, recursing into dimensions, leaders,
    /// multileaders and block references that cross the window. Recursive calls pass willErase
    /// false, since their source is an unsaved piece and not a database object. The text style
    /// captured here is then applied only to the text pieces of this entity.
    /// </summary>
    private void ExplodeEntity(Entity entity, Transaction trans, BlockTableRecord btr, ViewportModel viewport, Point2d minPoint, Point2d maxPoint, bool willErase)
    {
      var textStyleId = ObjectId.Null;
      if (entity is Dimension)
      {
        textStyleId = (entity as Dimension).TextStyleId;
      }
      else if (entity is MLeader)
      {
        textStyleId = (entity as MLeader).TextStyleId;
      }
      else if (entity is Leader)
      {
        textStyleId = (entity as Leader).TextStyleId;
      }

      using (var entityCollection = new DBObjectCollection())
      {
        // Attribute values of a block reference, keyed by tag, so attribute definitions found in
        // the exploded contents can be shown with the reference's own values. If a tag repeats,
        // the last value wins.
        var atts = new Dictionary<string, string>();
        try
        {
          if (entity is BlockReference)
          {
            var attCollection = (entity as BlockReference).AttributeCollection;
            if (attCollection != null)
            {
              foreach (ObjectId id in attCollection)
              {
                var reference = trans.GetObject(id, OpenMode.ForRead, false) as AttributeReference;
                atts[reference.Tag] = reference.TextString;
              }
            }
          }

          entity.Explode(entityCollection);
        }
        catch (Exception e)
        {
          Trace.WriteLine(e.Message + ": " + entity.GetType().FullName);
          // On failure nothing is appended and the entity is not erased, so the original stays in
          // the drawing.
          return;
        }

        if (entityCollection.Count > 0)
        {
          foreach (DBObject item in entityCollection)
          {
            if (!(item is Entity))
            {
              item.Dispose();
              continue;
            }
            var newEntity = item as Entity;
            if (!newEntity.Visible)
            {
              newEntity.Dispose();
              continue;
            }

            // Pieces on layer "0" take the parent's layer before the frozen test, so they are
            // dropped when the parent's layer is frozen in the viewport.
            if (newEntity.Layer.IsEqualTo("0"))
            {
              newEntity.Layer = entity.Layer;
            }
            if (viewport.IsFrozen(newEntity.Layer))
            {
              newEntity.Dispose();
              continue;
            }
            if (newEntity.Color.ColorMethod == ColorMethod.ByBlock)
            {
              newEntity.Color = entity.Color; // もし線種がByblockだったら？→親ブロック→ByLayer?
            }
            if (newEntity.Linetype.Equals("BYBLOCK", StringComparison.OrdinalIgnoreCase))
            {
              newEntity.LinetypeId = entity.LinetypeId; // もし線種がByblockだったら？→親ブロック→ByLayer?
            }
            if (newEntity.LineWeight == LineWeight.ByBlock)
            {
              newEntity.LineWeight = entity.LineWeight; // もし線種がByblockだったら？→親ブロック→ByLayer?
            }

            // このオブジェクトを展開しない場合
            if (
              (newEntity is Dimension) ||
              (newEntity is Leader) ||
              (newEntity is MLeader)
              )
            {
              // These are exploded further and the pieces are appended one by one instead of
              // appending the object itself.
              ExplodeEntity(newEntity, trans, btr, viewport, minPoint, maxPoint, false);
            }

            // inner block : z-axis scale is not considered
            else if (newEntity is BlockReference)
            {
              // A nested reference fully inside the window is appended whole. Otherwise it is
              // exploded recursively. The test uses the reference's own geometry, without the
              // z-axis scale.
              if (GeometryUtil.IsInside(trans, newEntity, minPoint, maxPoint))
              {
                btr.AppendEntity(newEntity);
                trans.AddNewlyCreatedDBObject(newEntity, true);
              }
              else
              {
                ExplodeEntity(newEntity, trans, btr, viewport, minPoint, maxPoint, false);
              }
            }

            else if (newEntity is MText)
            {
              var txt = newEntity as MText;
              if (!textStyleId.IsNull)
              {
                txt.TextStyleId = textStyleId;
              }
              btr.AppendEntity(txt);
              trans.AddNewlyCreatedDBObject(txt, true);
            }
            else if (newEntity is DBText)
            {
              if (newEntity is AttributeDefinition)
              {
                // The definition is replaced by a plain DBText carrying the attribute value from
                // the parent reference. A missing or blank value adds nothing, so empty attributes
                // vanish. The alignment point is set only for non-default justification. Both
                // objects are disposed when the block ends.
                using (var def = newEntity as AttributeDefinition)
                using (var txt = new DBText())
                {
                  var title = def.Tag;
                  string v;
                  atts.TryGetValue(title, out v);
                  if (v == null) { v = string.Empty; } else { v = v.Trim(); }
                  if (v.IsNotEmpty())
                  {
                    txt.SetPropertiesFrom(def);
                    if (def.Justify != AttachmentPoint.BaseLeft)
                    {
                      txt.AlignmentPoint = def.AlignmentPoint;
                    }
                    var id = def.TextStyleId;
                    if (!id.IsNull)
                    {
                      txt.TextStyleId = def.TextStyleId;
                    }
                    txt.WidthFactor = def.WidthFactor;
                    txt.Justify = def.Justify;
                    txt.Height = def.Height;
                    txt.Layer = def.Layer;
                    txt.Color = def.Color;
                    txt.Position = def.Position;
                    txt.Rotation = def.Rotation;
                    txt.TextString = v;
                    btr.AppendEntity(txt);
                    trans.AddNewlyCreatedDBObject(txt, true);
                  }
                }
              }
              else
              {
                var txt = newEntity as DBText;
                if (!textStyleId.IsNull)
                {
                  txt.TextStyleId = textStyleId;
                }
                btr.AppendEntity(txt);
                trans.AddNewlyCreatedDBObject(txt, true);
              }
            }
            else
            {
              btr.AppendEntity(newEntity);
              trans.AddNewlyCreatedDBObject(newEntity, true);
            }

            // もし、オブジェクトがブロックの場合、ブロックレコードに追加してから破棄する。
            if (!newEntity.IsDisposed)
            {
              newEntity.Dispose();
            }
          }

          // The parent is erased only when Explode produced at least one piece and the caller
          // asked for it.
          if (willErase)
          {
            // 実際の描画を行うオブジェクトの場合は、子要素を生成しているのでこれを消去する。
            entity.Erase();
          }
        }
      }
    }


    /************************************************************************************************
     * methods to purge objects
     ***********************************************************************************************/

    private void PurgeBlockDefinitions(Database database)
    {
      // Purges block definitions in rounds. Each round gathers every live block record, lets
      // Database.Purge keep only the unreferenced ones and erases them. Erasing one definition can
      // leave blocks used only inside it unreferenced, so the loop repeats until Purge returns
      // nothing.
      using (var trans = database.TransactionManager.StartTransaction())
      using (ObjectIdCollection ids = new ObjectIdCollection())
      {
        var blockTable = trans.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
        while (true)
        {
          ids.Clear();
          foreach (var id in blockTable)
          {
            var record = trans.GetObject(id, OpenMode.ForRead, true) as BlockTableRecord;
            if (record == null) { continue; }
            if (record.IsErased) { continue; }
            ids.Add(id);
          }
          database.Purge(ids);
          if (ids.Count < 1) { break; }
          foreach (ObjectId id in ids)
          {
            var record = trans.GetObject(id, OpenMode.ForRead, true) as BlockTableRecord;
            if (record == null) { continue; }
            if (record.IsErased) { continue; }
            record.UpgradeOpen();
            record.Erase();
            record.DowngradeOpen();
          }
        }
        trans.Commit();
      }
    }

    /// <summary>
    /// One pass: all layer ids go to Purge, which keeps only the purgeable ones, and each of those
    /// is erased. A null table returns before Commit, with nothing changed.
    /// </summary>
    private void PurgeLayers(Database database)
    {
      using (var trans = database.TransactionManager.StartTransaction())
      using (ObjectIdCollection ids = new ObjectIdCollection())
      {
        var layerTable = trans.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
        if (layerTable == null) { return; }
        foreach (var id in layerTable)
        {
          ids.Add(id);
        }
        database.Purge(ids);
        foreach (ObjectId id in ids)
        {
          var record = trans.GetObject(id, OpenMode.ForWrite, false) as LayerTableRecord;
          if (record == null) { continue; }
          record.Erase();
        }
        trans.Commit();
      }
    }

    /// <summary>
    /// Same single pass as PurgeLayers, applied to the text style table.
    /// </summary>
    private void PurgeTextStyles(Database database)
    {
      using (var trans = database.TransactionManager.StartTransaction())
      using (ObjectIdCollection ids = new ObjectIdCollection())
      {
        var textStyleTable = trans.GetObject(database.TextStyleTableId, OpenMode.ForRead) as TextStyleTable;
        if (textStyleTable == null) { return; }
        foreach (var id in textStyleTable)
        {
          ids.Add(id);
        }
        database.Purge(ids);
        foreach (ObjectId id in ids)
        {
          var record = trans.GetObject(id, OpenMode.ForWrite, false) as TextStyleTableRecord;
          if (record == null) { continue; }
          record.Erase();
        }
        trans.Commit();
      }
    }

    /// <summary>
    /// Same single pass, applied to the linetype table.
    /// </summary>
    private void PurgeLineTypes(Database database)
    {
      using (var trans = database.TransactionManager.StartTransaction())
      using (ObjectIdCollection ids = new ObjectIdCollection())
      {
        var table = trans.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
        if (table == null) { return; }
        foreach (var id in table)
        {
          ids.Add(id);
        }
        database.Purge(ids);
        foreach (ObjectId id in ids)
        {
          var record = trans.GetObject(id, OpenMode.ForWrite, false) as LinetypeTableRecord;
          if (record == null) { continue; }
          record.Erase();
        }
        trans.Commit();
      }
    }

    /// <summary>
    /// Same single pass, applied to the dimension style table.
    /// </summary>
    private void PurgeDimStyles(Database database)
    {
      using (var trans = database.TransactionManager.StartTransaction())
      using (ObjectIdCollection ids = new ObjectIdCollection())
      {
        var table = trans.GetObject(database.DimStyleTableId, OpenMode.ForRead) as DimStyleTable;
        if (table == null) { return; }
        foreach (var id in table)
        {
          ids.Add(id);
        }
        database.Purge(ids);
        foreach (ObjectId id in ids)
        {
          var record = trans.GetObject(id, OpenMode.ForWrite, false) as DimStyleTableRecord;
          if (record == null) { continue; }
          record.Erase();
        }
        trans.Commit();
      }
    }

    /// <summary>
    /// Multileader styles live in a dictionary, not a symbol table, so ids are taken from the entry
    /// values and purged in one pass.
    /// </summary>
    private void PurgeMLeaderStyles(Database database)
    {
      using (var trans = database.TransactionManager.StartTransaction())
      using (ObjectIdCollection ids = new ObjectIdCollection())
      {
        var dictionary = trans.GetObject(database.MLeaderStyleDictionaryId, OpenMode.ForRead) as DBDictionary;
        if (dictionary == null) { return; }
        foreach (var item in dictionary)
        {
          ids.Add(item.Value);
        }
        database.Purge(ids);
        foreach (ObjectId id in ids)
        {
          var record = trans.GetObject(id, OpenMode.ForWrite, false) as MLeaderStyle;
          if (record == null) { continue; }
          record.Erase();
        }
        trans.Commit();
      }
    }

    /// <summary>
    /// Same dictionary-based single pass, applied to the multiline style dictionary.
    /// </summary>
    private void PurgeMLineStyles(Database database)
    {
      using (var trans = database.TransactionManager.StartTransaction())
      using (ObjectIdCollection ids = new ObjectIdCollection())
      {
        var dictionary = trans.GetObject(database.MLStyleDictionaryId, OpenMode.ForRead) as DBDictionary;
        if (dictionary == null) { return; }
        foreach (var item in dictionary)
        {
          ids.Add(item.Value);
        }
        database.Purge(ids);
        foreach (ObjectId id in ids)
        {
          var record = trans.GetObject(id, OpenMode.ForWrite, false) as MlineStyle;
          if (record == null) { continue; }
          record.Erase();
        }
        trans.Commit();
      }
    }
  }
}
