/*
 * Renders a PNG thumbnail of given entities through the publish engine and the "PublishToWeb
 * PNG.pc3" configuration. CreateThumbnail first freezes every layer whose name contains "ATT_" and
 * measures the entities' extents. It then records and thickens their lineweights, and plots a
 * window around the extents. Finally it thaws those layers and restores the lineweights. The
 * original lineweights live in dicEntWeight, which SetLineWidth fills and UndoLineWidht replays.
 * The -CreateSymbolSub command runs the same restore step on its own.
 */
namespace EVNETO.Config
{
    using Itjp.Ijcad.ApplicationServices;
    using Itjp.Ijcad.ApplicationServices.Core;
    using Itjp.Ijcad.DatabaseServices;
    using EVNETO.Common;
    using EVNETO.Common.EVNETOApp;
    using EVNETO.Common.Interaction;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Itjp.Ijcad.Runtime;
    using Itjp.Ijcad.Geometry;
    using Itjp.Ijcad.PlottingServices;
    using EVNETO.Common.Utility;
    using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
    using EVNETOApp = EVNETO.Common.EVNETOApp;

    public class Thumbnail
    {
        /// <summary>
        /// Sets FILEDIA to 1, thaws the "ATT_" layers and restores whatever lineweights this
        /// instance's dicEntWeight holds. When that dictionary is empty, only the layer step has an
        /// effect.
        /// </summary>
        [CommandMethod("EVNETO", "-CreateSymbolSub", CommandFlags.Modal)]
        public void OnSubCommand()
        {
            // コマンド実行中にファイルダイアログを開いてほしいときは、これをTRUEに
            Application.SetSystemVariable("FILEDIA", 1);

            var doc = Application.DocumentManager.MdiActiveDocument;
            using (var tran = doc.Database.TransactionManager.StartTransaction())
            {
                //ロック画層を元に戻す
                this.VisibleAttribute(tran, doc.Database, false);
                //データ作成中に強制的に設定した線幅を元に戻す
                this.UndoLineWidht(tran);
                tran.Commit();
            }
        }

        #region サムネイル作成

        /// <summary>
        /// Writes pngPath from the entities in ids, and reports failures in a message box instead
        /// of throwing.
        /// </summary>
        public void CreateThumbnail(string pngPath, Document doc, ObjectId[] ids)
        {
            var isLayerM = false;
            try
            {
                // The old image is deleted first, so a failed run leaves no earlier image at
                // pngPath.
                if (System.IO.File.Exists(pngPath))
                {
                    System.IO.File.Delete(pngPath);
                }

                Extents3d exti;
                exti = new Extents3d();

                var isExti = false;
                var isOut = false;
                using (var tran = doc.Database.TransactionManager.StartTransaction())
                {
                    // If the current layer's name contains "ATT_", the current layer is switched
                    // to "0". Layer "0" is thawed first because a frozen layer cannot be current.
                    // isLayerM records the switch for the closing message.
                    ObjectId layerId = doc.Database.Clayer;
                    LayerTableRecord orgLayer = tran.GetObject(layerId, OpenMode.ForRead) as LayerTableRecord;
                    if (orgLayer != null && orgLayer.Name.ToUpper().Contains("ATT_"))
                    {
                        LayerTable lt = tran.GetObject(doc.Database.LayerTableId, OpenMode.ForRead) as LayerTable;
                        if (lt.Has("0"))
                        {
                            var id = lt["0"];
                            var zeroLay = tran.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
                            if (zeroLay.IsFrozen)
                            {
                                zeroLay.UpgradeOpen();
                                zeroLay.IsFrozen = false;
                                zeroLay.DowngradeOpen();
                            }

                            //ATT_xxxを外部化するときにロックしたままだとエラーになるので、0層にして処理完了後ロック層に戻す
                            doc.Database.Clayer = id;
                            isLayerM = true;
                        }
                    }

                    // Every "ATT_" layer is frozen before the extents are measured and the plot is
                    // made.
                    this.VisibleAttribute(tran, doc.Database, true);
                    // When the owner id from DwgInfoUtils.GetBlockTableRecordId is valid, only
                    // entities owned by that record count.
                    isExti = this.GetExtents(tran, ids, out exti, DwgInfoUtils.GetBlockTableRecordId(doc.Database, null, false));

                    if (isExti)
                    {
                        // This adds a margin of 0.5 drawing units on each side and flattens Z to
                        // 0. For example, extents (10,20)-(30,40) become (9.5,19.5)-(30.5,40.5).
                        var pt1 = exti.MinPoint;
                        var pt2 = exti.MaxPoint;
                        exti.AddPoint(new Point3d(pt1.X - 0.5, pt1.Y - 0.5, 0));
                        exti.AddPoint(new Point3d(pt2.X + 0.5, pt2.Y + 0.5, 0));
                        EVNETOApp.SystemManager.Instance.LOGGER.Debug(exti);
                        // Size 200 is an exact key in dicLineW, so every entity gets
                        // LineWeight200.
                        this.SetLineWidth(tran, ids, 200);
                        isOut = true;
                    }
                    else
                    {
                        // When no extents are found, the layers are thawed again in the same
                        // transaction before it commits.
                        this.VisibleAttribute(tran, doc.Database, false);
                    }
                    tran.Commit();
                }

                // isOut is set only together with isExti, so the two flags always fail together.
                if (!isExti || !isOut)
                {
                    System.Windows.Forms.MessageBox.Show("矩形の取得に失敗");
                    return;
                }

                using (var tran = doc.Database.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tran.GetObject(doc.Database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
                    Layout layout = tran.GetObject(btr.LayoutId, OpenMode.ForRead) as Layout;
                    // The plot settings are copied from the model layout and passed as an
                    // override, so the layout's own settings are not edited.
                    PlotSettings ps = new PlotSettings(layout.ModelType);
                    ps.CopyFrom(layout);

                    // PlotSettingValidatoer - 以下の設定方法は新しいDWGファイルの作成から使用できます
                    PlotSettingsValidator psv = PlotSettingsValidator.Current;
                    psv.SetPlotConfigurationName(ps, "PublishToWeb PNG.pc3", null);

                    // 用紙の設定
                    foreach (String name in psv.GetCanonicalMediaNameList(ps))
                    {
                        if (psv.GetLocaleMediaName(ps, name) == "Super VGA (640.00 x 480.00 Pixels)")
                        {
                            psv.SetCanonicalMediaName(ps, name);
                            break;
                        }
                    }

                    // The plot window is the padded extents with Z dropped.
                    psv.SetPlotWindowArea(ps, new Extents2d(new Point2d(exti.MinPoint.X, exti.MinPoint.Y), new Point2d(exti.MaxPoint.X, exti.MaxPoint.Y)));

                    psv.SetPlotType(ps, Itjp.Ijcad.DatabaseServices.PlotType.Window);
                    psv.SetPlotCentered(ps, true);
                    psv.SetUseStandardScale(ps, true);
                    psv.SetStdScaleType(ps, StdScaleType.ScaleToFit);
                    psv.SetPlotRotation(ps, PlotRotation.Degrees000);
                    //線幅有効 Yes
                    ps.PrintLineweights = true;



                    ps.ShadePlot = Itjp.Ijcad.DatabaseServices.PlotSettingsShadePlotType.AsDisplayed;

                    PlotInfo pinfo = new PlotInfo();
                    pinfo.Layout = layout.ObjectId;
                    pinfo.OverrideSettings = ps;

                    // 設定を先に確認しておく
                    PlotInfoValidator piv = new PlotInfoValidator();
                    piv.MediaMatchingPolicy = Itjp.Ijcad.PlottingServices.MatchingPolicy.MatchEnabled;
                    // Validation runs before plotting, matching the media against the device.
                    piv.Validate(pinfo);

                    // The Begin and End calls must nest in this order. Here they produce one
                    // document of one page, plotted to the file pngPath.
                    using (Itjp.Ijcad.PlottingServices.PlotEngine engine = Itjp.Ijcad.PlottingServices.PlotFactory.CreatePublishEngine())
                    {
                        engine.BeginPlot(null, null);
                        engine.BeginDocument(pinfo, doc.Name, null, 1, true, pngPath);
                        Itjp.Ijcad.PlottingServices.PlotPageInfo pageInfo = new Itjp.Ijcad.PlottingServices.PlotPageInfo();
                        engine.BeginPage(pageInfo, pinfo, true, null);
                        engine.BeginGenerateGraphics(null);
                        engine.EndGenerateGraphics(null);
                        engine.EndPage(null);
                        engine.EndDocument(null);
                        engine.EndPlot(null);
                    }

                    //ロック画層を元に戻す
                    this.VisibleAttribute(tran, doc.Database, false);
                    //データ作成中に強制的に設定した線幅を元に戻す
                    this.UndoLineWidht(tran);
                    tran.Commit();
                }

                if (isLayerM)
                {
                    System.Windows.Forms.MessageBox.Show("カレント画層を\"0\"に切り替えて保存しました。\n（\"ATT_\"で始まる名前の画層はロック画層であるため、カレントに設定しないでください。）", "図面を保存しました", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (System.Exception e)
            {
                // If an exception escapes after the first transaction commits, the "ATT_" layers
                // stay frozen and the lineweights stay changed. OnSubCommand can run the same
                // restore.
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal(e.Message, e);
                System.Windows.Forms.MessageBox.Show(e.Message);

            }
        }

        /// <summary>
        /// A true isVisible sets IsFrozen true, and false thaws. This applies to every layer whose
        /// upper-cased name contains "ATT_" anywhere.
        /// </summary>
        private void VisibleAttribute(Transaction tran, Itjp.Ijcad.DatabaseServices.Database db, bool isVisible)
        {
            foreach (ObjectId id in tran.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable)
            {
                LayerTableRecord ltr = tran.GetObject(id, OpenMode.ForRead) as LayerTableRecord;

                if (ltr.Name.ToUpper().IndexOf("ATT_") >= 0)
                {
                    ltr.UpgradeOpen();
                    ltr.IsFrozen = isVisible;
                    ltr.DowngradeOpen();
                }
            }
        }

        /// <summary>
        /// 線幅を一時的に変更する
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="ids"></param>
        /// <param name="size"></param>
        /// <remarks>線幅情報にもとづく画像は取れないため、線幅を一時的に太くして取得する</remarks>
        private void SetLineWidth(Transaction tran, IEnumerable<ObjectId> ids, int size)
        {
            // A null or empty ids leaves dicEntWeight untouched, so a later restore replays the
            // earlier record.
            if (ids != null && ids.Any())
            {
                LineWeight weight = LineWeight.ByLayer;
                // 指定しただけのピクセル幅にする（0～もしくは指定以上のものを指定）
                if (dicLineW.ContainsKey(size))
                {
                    weight = dicLineW[size];
                }
                else
                {
                    foreach (var dw in dicLineW)
                    {
                        if (dw.Key > size)
                        {
                            weight = dw.Value;
                            break;
                        }
                    }
                }

                // Earlier records are dropped, so only the latest call can be undone.
                dicEntWeight.Clear();
                foreach (var id in ids)
                {
                    Entity ent = tran.GetObject(id, OpenMode.ForRead) as Entity;
                    if (ent != null)
                    {
                        // A repeated id in ids makes Add throw.
                        dicEntWeight.Add(ent.ObjectId, ent.LineWeight);
                        ent.UpgradeOpen();
                        ent.LineWeight = weight;
                        ent.DowngradeOpen();
                    }
                }
            }
        }

        /// <summary>
        /// 線幅情報を戻す
        /// </summary>
        /// <param name="tran"></param>
        private void UndoLineWidht(Transaction tran)
        {
            // The dictionary is not cleared here, so a second call reapplies the same values.
            foreach (var lw in dicEntWeight)
            {
                Entity ent = tran.GetObject(lw.Key, OpenMode.ForRead) as Entity;
                if (ent != null)
                {
                    ent.UpgradeOpen();
                    ent.LineWeight = lw.Value;
                    ent.DowngradeOpen();
                }
            }
        }

        /// <summary>
        /// エンティティのリストから、全体を含むExtentsを取得
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="objs"></param>
        /// <param name="ext"></param>
        /// <param name="curSpace"></param>
        /// <returns></returns>
        private bool GetExtents(Transaction tran, ObjectId[] objs, out Extents3d ext, ObjectId curSpace)
        {
            // Skips null ids, non-entities, attribute definitions, viewports and invisible
            // entities, as well as entities outside curSpace when curSpace is valid. The first
            // usable entity seeds ext, and later ones are merged into it. An entity whose
            // GeometricExtents throws is skipped silently. The method returns false when no entity
            // contributed.
            ext = new Extents3d();
            var first = true;
            foreach (var id in objs)
            {
                if (id.IsNull)
                {
                    continue;
                }
                var ent = tran.GetObject(id, OpenMode.ForRead) as Entity;
                if (ent == null || ent is AttributeDefinition || ent is Viewport || !ent.Visible)
                {
                    continue;
                }

                if (curSpace.IsValid && ent.BlockId != curSpace)
                {
                    continue;
                }

                try
                {
                    if (first)
                    {
                        ext = ent.GeometricExtents;
                        first = false;
                        continue;
                    }
                    ext.AddExtents(ent.GeometricExtents);
                }
                catch (System.Exception)
                {
                }
            }
            if (first)
            {
                return false;
            }
            return true;
        }
        #endregion

        ///線太さの対応表
        private Dictionary<int, LineWeight> dicLineW = new Dictionary<int, LineWeight>()
        {
            {-3,LineWeight.ByLineWeightDefault},//Byデフォルト        
            {-2,LineWeight.ByBlock},//ブロック    
            {-1,LineWeight.ByLayer},//レイヤ        
            {0,LineWeight.LineWeight000},
            {5,LineWeight.LineWeight005},
            {9,LineWeight.LineWeight009},
            {13,LineWeight.LineWeight013},
            {15,LineWeight.LineWeight015},
            {18,LineWeight.LineWeight018},
            {20,LineWeight.LineWeight020},
            {25,LineWeight.LineWeight025},
            {30,LineWeight.LineWeight030},
            {35,LineWeight.LineWeight035},
            {40,LineWeight.LineWeight040},
            {50,LineWeight.LineWeight050},
            {53,LineWeight.LineWeight053},
            {60,LineWeight.LineWeight060},
            {70,LineWeight.LineWeight070},
            {80,LineWeight.LineWeight080},
            {90,LineWeight.LineWeight090},
            {100,LineWeight.LineWeight100},
            {106,LineWeight.LineWeight106},
            {120,LineWeight.LineWeight120},
            {140,LineWeight.LineWeight140},
            {158,LineWeight.LineWeight158},
            {200,LineWeight.LineWeight200},
            {211,LineWeight.LineWeight211},
        };

        ///実体毎の元の線太さ
        private Dictionary<ObjectId, LineWeight> dicEntWeight = new Dictionary<ObjectId, LineWeight>();
    }
}
