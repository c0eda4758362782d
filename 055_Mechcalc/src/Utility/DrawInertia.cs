/*
 * Draws section-property annotations into the active drawing and places an attribute table block
 * filled with values from a Calculate instance. CreateMainShaft draws a marker circle at the
 * calculated center and two principal-axis lines. PreviewF lets the user rotate the F and s arrows
 * with a jig. CreateTable inserts and drags the table block, and UpdateTable rewrites its computed
 * values later. Every drawn entity's id is kept in the public properties, so EraseDrawnIds can
 * remove all of them together when a step is cancelled or fails. Each method opens its own
 * transaction unless it is handed one by a caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.BoundaryRepresentation;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.GraphicsInterface;
using Mechcalc.Calculator;
using Mechcalc.Dwg;
using Mechcalc.Enum;

namespace Mechcalc.Utility
{
    internal class DrawInertia
    {
        private Document _doc;
        private Calculate _calc;
        /// <summary>
        /// Multiplier for every drawing size, taken as the reciprocal of the annotation scale. For
        /// example, CANNOSCALEVALUE 0.5 gives 2, so the marker circle gets radius 2 and the text
        /// height becomes 7.
        /// </summary>
        private readonly double _scale;

        /// <summary>
        /// Ids of the entities drawn by CreateArrow. The S properties hold arrowed, labelled halves
        /// and the E properties hold plain line halves on the opposite side of the center. F and S
        /// are the load and deflection arrows from PreviewF.
        /// </summary>
        public ArrowId M1S { get; set; }
        public ArrowId M1E { get; set; }
        public ArrowId M2S { get; set; }
        public ArrowId M2E { get; set; }
        public ArrowId F { get; set; }
        public ArrowId S { get; set; }
        /// <summary>
        /// Circle and Block are collected by EraseDrawnIds together with the arrows. Block is set
        /// by CreateTable or UpdateTable.
        /// </summary>
        public ObjectId Circle { get; set; }
        public ObjectId Block { get; set; }

        public DrawInertia(Document doc, Calculate calc)
        {
            _doc = doc;
            _calc = calc;
            var cAnnoScaleValue = Itjp.Ijcad.ApplicationServices.Core.Application.GetSystemVariable("CANNOSCALEVALUE").ToString();
            // Falls back to 1 when the system variable's text does not parse as a double.
            _scale = double.TryParse(cAnnoScaleValue, out var sc) ? 1/sc : 1;
        }
        
        /// <summary>
        /// Draws the marker circle first, then each principal axis as two half-lines of length
        /// len/2 that meet at the center. Only the half on the positive side gets an arrowhead and
        /// a label ("1" or "2").
        /// </summary>
        public void CreateMainShaft(double len)
        {
            Circle = CreateCircle(_calc.Center);

            // When I1 and I2 are equal the axis direction is not determined, so the user must
            // confirm with Y. Any other answer, or a cancelled prompt, returns with only the
            // circle drawn.
            if (MathEx.Equal(_calc.I1, _calc.I2))
            {
                var pko = new PromptKeywordOptions("\n注意：主軸の方向を明確に決定できません。\n主軸を作成しますか？")
                {
                    AllowNone = false
                };
                pko.Keywords.Add("Y");
                pko.Keywords.Add("N");
                pko.Keywords.Default = "Y";
                var result = _doc.Editor.GetKeywords(pko);
                if (result.Status != PromptStatus.OK || !result.StringResult.Equals("y", StringComparison.CurrentCultureIgnoreCase))
                {
                    return;
                }
            }

            var prop = new Property(PropertyType.Arrow1);
            // A negative length makes CreateArrow draw its line in the opposite direction, so the
            // S/E pair spans len across the center.
            M1S = CreateArrow(_calc.Center, len / 2, _calc.MainAngle1.Value, prop, true, "1", true);
            // Runs after the arrow's transaction has committed, so the label is reopened by id and
            // flipped in a second transaction.
            MirrorText(M1S.ToIds(), _calc.Center, _calc.MainAngle1.Value);
            M1E = CreateArrow(_calc.Center, -len / 2, _calc.MainAngle1.Value, prop, false, "", true);

            var prop2 = new Property(PropertyType.Arrow1);
            M2S = CreateArrow(_calc.Center, len / 2, _calc.MainAngle2.Value, prop2, true, "2", true);
            MirrorText(M2S.ToIds(), _calc.Center, _calc.MainAngle2.Value);
            M2E = CreateArrow(_calc.Center, -len / 2, _calc.MainAngle2.Value, prop2, false, "", true);
        }
        
        /// <summary>
        /// Public entry point that erases everything in its own transaction. The private overload
        /// below reuses a caller's transaction so the erase is part of that caller's commit.
        /// </summary>
        public void EraseDrawnIds()
        {
            using (var tr = _doc.Database.TransactionManager.StartTransaction())
            {
                EraseDrawnIds(tr);
                tr.Commit();
            }
        }

        private void EraseDrawnIds(Transaction tr)
        {
            // Gathers ids from all six arrows plus the circle and the table block. ToIds always
            // contributes the Line id, and adds Solid or Text only when they are valid.
            List<ObjectId> listIds = new List<ObjectId>();
            listIds.AddRange(M1S.ToIds());
            listIds.AddRange(M1E.ToIds());
            listIds.AddRange(M2S.ToIds());
            listIds.AddRange(M2E.ToIds());
            listIds.AddRange(F.ToIds());
            listIds.AddRange(S.ToIds());
            listIds.Add(Circle);
            listIds.Add(Block);

            // Opens every collected id for write in the given transaction and erases each entity.
            // Nothing is removed until that transaction commits.
            using (var lstEntities = new EntityCollection(listIds, tr, OpenMode.ForWrite))
            {
                lstEntities.Entities.ForEach(a => a.Erase());
            }
        }
        
        /// <summary>
        /// Adds a circle of radius _scale at center to model space, styles it, and commits. It
        /// returns the new id.
        /// </summary>
        private ObjectId CreateCircle(Point3d center)
        {
            Database db = _doc.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                using (var acBlkTbl = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable)
                using (var acBlkTblRec = tr.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord)
                using (var acCirc = new Circle(center, Vector3d.ZAxis, 1 * _scale))
                {
                    try
                    {
                        acBlkTblRec.AppendEntity(acCirc);
                        tr.AddNewlyCreatedDBObject(acCirc, true);
                        
                        // Style properties are applied after the circle is added to the database
                        // and the transaction.
                        var prop = new Property(PropertyType.Circle);
                        prop.SetProperty(acCirc);
                        
                        tr.Commit();
                        return acCirc.ObjectId;
                    }
                    catch (Itjp.Ijcad.Runtime.Exception e)
                    {
                        EraseDrawnIds(tr);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds the arrow along +X from the origin to (len, 0, 0), then moves it into place with
        /// a single matrix. The arrowhead is built only when isArrow is true, and the label only
        /// when name is non-empty. Fields that are not built stay as default ids, which ToIds
        /// skips.
        /// </summary>
        private ArrowId CreateArrow(Point3d center, double len, double angle, Property prop, bool isArrow, string name,
                                    bool isVisible)
        {
            ArrowId ret = new ArrowId();
            
            Database db = _doc.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                using (var acBlkTbl = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable)
                using (var acBlkTblRec = tr.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord)
                {
                    try
                    {
                        // 矢印線
                        var startPoint = new Point3d();
                        var endPoint = new Point3d(len, 0, 0);

                        var moveMat = Matrix3d.Displacement(center.GetAsVector());
                        var rotMat = Matrix3d.Rotation(angle, Vector3d.ZAxis, Point3d.Origin);

                        // moveMat × rotMat applied to a point first rotates it by angle about the
                        // origin, then translates it to center. For example, with angle π/2 and
                        // center (10, 0), the end point (5, 0) maps to (10, 5).
                        var mat = moveMat.PostMultiplyBy(rotMat);

                        using (var acLine = new Line(startPoint, endPoint))
                        {
                            acBlkTblRec.AppendEntity(acLine);
                            tr.AddNewlyCreatedDBObject(acLine, true);
                            ret.Line = acLine.ObjectId;

                            // Properties are set on the untransformed entity and the transform
                            // follows. The visibility flag lets PreviewF create entities hidden
                            // until its drag ends.
                            prop.SetProperty(acLine);
                            acLine.TransformBy(mat);
                            acLine.Visible = isVisible;
                        }

                        // 矢印
                        if (isArrow)
                        {
                            // A filled triangle with its tip at the line end and its base
                            // 3.5·_scale back, 1.2·_scale wide. It gets the same matrix as the
                            // line, so it stays aligned with the line.
                            var p2 = endPoint + new Vector3d(-3.5*_scale, 0.6*_scale, 0);
                            var p3 = endPoint + new Vector3d(-3.5*_scale, -0.6*_scale, 0);
                            using (var sd = new Solid(endPoint, p2, p3))
                            {
                                acBlkTblRec.AppendEntity(sd);
                                tr.AddNewlyCreatedDBObject(sd, true);
                                ret.Solid = sd.ObjectId;

                                prop.SetProperty(sd);
                                sd.TransformBy(mat);
                                sd.Visible = isVisible;
                            }
                        }

                        // 文字
                        if (!string.IsNullOrEmpty(name))
                        {
                            using (var text = new DBText())
                            {
                                acBlkTblRec.AppendEntity(text);
                                tr.AddNewlyCreatedDBObject(text, true);
                                ret.Text = text.ObjectId;

                                // The label sits 1.4·_scale back from the tip and 3.5·_scale to
                                // the left of the line in the local frame, left-justified at mid
                                // height. After rotation it keeps that offset relative to the
                                // arrow.
                                text.AlignmentPoint = endPoint + new Vector3d(-1.4*_scale, 3.5*_scale, 0);
                                text.TextString = name;
                                text.Justify = AttachmentPoint.MiddleLeft;
                                text.Height = 3.5 * _scale;
                                prop.SetProperty(text);
                                text.TransformBy(mat);
                                text.Visible = isVisible;
                            }
                        }

                        tr.Commit();
                    }
                    catch (Itjp.Ijcad.Runtime.Exception e)
                    {
                        EraseDrawnIds(tr);
                        throw;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Opens the arrow's entities for write and commits only when the overload below changed
        /// something. Otherwise disposing the uncommitted transaction leaves the entities as they
        /// were.
        /// </summary>
        private void MirrorText(List<ObjectId> arrowIds, Point3d center, double angle)
        {
            using (var tr = _doc.Database.TransactionManager.StartTransaction())
            using (var arrows = new EntityCollection(arrowIds, tr, OpenMode.ForWrite))
            {
                if (MirrorText(arrows.Entities, center, angle))
                {
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Keeps labels readable when an arrow points leftward or downward, which would otherwise
        /// leave the text upside down. It returns true only when a change was made.
        /// </summary>
        private bool MirrorText(List<Entity> arrowEntities, Point3d center, double angle)
        {
            angle = MathEx.NormalizeAngle(angle);
            // Only normalized angles strictly between 3π/4 and 7π/4 are handled. For example, π is
            // flipped, while π/2 or exactly 3π/4 returns false.
            if (MathEx.Equal(angle, 3 * Math.PI / 4) || MathEx.Equal(angle, 7 * Math.PI / 4)
                                                     || angle < 3 * Math.PI / 4 || angle > 7 * Math.PI / 4)
            {
                return false;
            }

            // Reflection axis: the line through center along the arrow's direction.
            using (var line = new Line3d(center, Vector3d.XAxis))
            {
                line.TransformBy(Matrix3d.Rotation(angle, Vector3d.ZAxis, center));
                arrowEntities.ForEach(a =>
                {
                    if (!(a is DBText text))
                    {
                        return;
                    }

                    // Mirroring the alignment point moves the label to the other side of the
                    // arrow. Adding π turns it right side up, and right justification keeps it
                    // ending near the same spot that the left-justified text started from.
                    text.AlignmentPoint = text.AlignmentPoint.TransformBy(Matrix3d.Mirroring(line));
                    text.Rotation += Math.PI;
                    text.Justify = AttachmentPoint.MiddleRight;
                });
            }

            return true;
        }

        /// <summary>
        /// Creates hidden F and s arrows at angle 0, lets the user drag their direction, then
        /// applies the chosen rotations to the stored entities. It returns false when the drag is
        /// not accepted. In that case everything drawn so far is erased and the erase is committed.
        /// </summary>
        public bool PreviewF(double lenF, double lenS)
        {
            Database db = _doc.Database;
            
            F = CreateArrow(_calc.Center, lenF, 0.0, new Property(PropertyType.ArrowF), true, "F", false);
            S = CreateArrow(_calc.Center, lenS, 0.0, new Property(PropertyType.ArrowS), true, "s", false);

            using (var tr = db.TransactionManager.StartTransaction())
            using (var entsF = new EntityCollection(F.ToIds(), tr, OpenMode.ForWrite))
            using (var entsS = new EntityCollection(S.ToIds(), tr, OpenMode.ForWrite))
            {
                try
                {
                    // The jig receives the open entity lists and draws them through rotation
                    // matrices, so the database entities stay at angle 0 during the drag.
                    var jig = new PreviewFJig(_calc, entsF.Entities, entsS.Entities);

                    var res = _doc.Editor.Drag(jig);
                    if (res.Status != PromptStatus.OK)
                    {
                        EraseDrawnIds(tr);
                        tr.Commit();
                        return false;
                    }

                    // After the drag, the entities are made visible and rotated by the final
                    // matrices the jig last computed. Only then can the mirror check use the final
                    // angles.
                    entsF.Entities.ForEach(a =>
                    {
                        a.Visible = true;
                        a.TransformBy(jig.MatF);
                    });
                    MirrorText(entsF.Entities, _calc.Center, jig.AngleF);
                    entsS.Entities.ForEach(a =>
                    {
                        a.Visible = true;
                        a.TransformBy(jig.MatS);
                    });
                    MirrorText(entsS.Entities, _calc.Center, jig.AngleS);

                    tr.Commit();
                }
                catch (Itjp.Ijcad.Runtime.Exception e)
                {
                    EraseDrawnIds(tr);
                    throw;
                }
            }

            return true;
        }

        /// <summary>
        /// Jig that previews both arrows: the F angle comes from user input, and the S angle is
        /// derived from it by Calculate.
        /// </summary>
        private class PreviewFJig : DrawJig
        {
            private readonly Calculate _calc;
            private readonly List<Entity> _entityListF;
            private readonly List<Entity> _entityListS;
            public double AngleF { get; set; }
            public double AngleS { get; set; }

            public PreviewFJig(Calculate calc, List<Entity> entityListF, List<Entity> entityListS)
            {
                _calc = calc;
                _entityListF = entityListF;
                _entityListS = entityListS;

                AngleF = 0;
                AngleS = 0;
            }

            /// <summary>
            /// Both matrices rotate about the calculated center, matching the rotation CreateArrow
            /// used to position the arrows.
            /// </summary>
            public Matrix3d MatF
            {
                get { return Matrix3d.Rotation(AngleF, Vector3d.ZAxis, _calc.Center); }
            }

            public Matrix3d MatS
            {
                get { return Matrix3d.Rotation(AngleS, Vector3d.ZAxis, _calc.Center); }
            }

            #region Overrides of DrawJig

            /// <summary>
            /// Reads an angle around the center. Each new F angle is pushed into Calculate and the
            /// resulting TawamiAngle becomes the s arrow's angle.
            /// </summary>
            protected override SamplerStatus Sampler(JigPrompts prompts)
            {
                var opts = new JigPromptAngleOptions("\n負荷荷重の方向を指定 (すべて 1 つの平面上になければなりません) <0.000000>:")
                {
                    UseBasePoint = true,
                    BasePoint = _calc.Center,
                    DefaultValue = 0.0,
                    Cursor = CursorType.RectangularCursor
                };
                // Lets the user press Enter with no input, which is handled as the default angle
                // 0.
                opts.UserInputControls |= UserInputControls.NullResponseAccepted;

                var res = prompts.AcquireAngle(opts);
                if (res.Status == PromptStatus.None)
                {
                    AngleF = 0.0;
                    _calc.SetFAngle(AngleF);
                    AngleS = _calc.TawamiAngle.Value;
                    return SamplerStatus.OK;
                }
                
                if (res.Status != PromptStatus.OK)
                {
                    return SamplerStatus.Cancel;
                }

                // Returns NoChange when the angle is identical to the previous sample, so the jig
                // does not redraw without need.
                if (!AngleF.Equals(res.Value))
                {
                    AngleF = res.Value;
                    _calc.SetFAngle(AngleF);
                    AngleS = _calc.TawamiAngle.Value;
                    return SamplerStatus.OK;
                }

                return SamplerStatus.NoChange;
            }

            protected override bool WorldDraw(WorldDraw draw)
            {
                if (draw.Geometry != null)
                {
                    // The transforms are pushed and popped around each list, so the F rotation
                    // does not carry over to the S arrow.
                    draw.Geometry.PushModelTransform(MatF);
                    _entityListF.ForEach(ent => draw.Geometry.Draw(ent));
                    draw.Geometry.PopModelTransform();

                    draw.Geometry.PushModelTransform(MatS);
                    _entityListS.ForEach(ent => draw.Geometry.Draw(ent));
                    draw.Geometry.PopModelTransform();
                }

                return true;
            }

            #endregion
        }

        /// <summary>
        /// Ids of one arrow's parts. Solid and Text stay as default ids when the arrow was created
        /// without them.
        /// </summary>
        public struct ArrowId
        {
            public ObjectId Line { get; set; }
            public ObjectId Solid { get; set; }
            public ObjectId Text { get; set; }

            public List<ObjectId> ToIds()
            {
                var ids = new List<ObjectId>() { Line };
                // Line is added without a check, while the optional parts are included only when
                // they are valid ids.
                if (Solid.IsValid)
                {
                    ids.Add(Solid);
                }
                if (Text.IsValid)
                {
                    ids.Add(Text);
                }

                return ids;
            }
        }

        /// <summary>
        /// Inserts the named table block at the origin, scaled by _scale. It asks for an annotation
        /// string, lets the user drag the block into position, and then fills in its attributes. It
        /// returns false if the annotation prompt is cancelled, after erasing drawn items and
        /// committing.
        /// </summary>
        public bool CreateTable()
        {
            using (var dwg = new Dwg.Dwg())
            {
                using (var tr = dwg.Db.TransactionManager.StartTransaction())
                {
                    try
                    {
                        var insertInertia = dwg.InsertBlock("gefbinfb");
                        using (var acBlkTbl = (BlockTable)tr.GetObject(dwg.Db.BlockTableId, OpenMode.ForRead))
                        using (var acBlkTblRec = (BlockTableRecord)tr.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite))
                        using (var brefInertia = new BlockReference(Point3d.Origin, insertInertia))
                        {
                            acBlkTblRec.AppendEntity(brefInertia);
                            tr.AddNewlyCreatedDBObject(brefInertia, true);
                            Block = brefInertia.ObjectId;

                            var prop = new Property(PropertyType.Table);
                            prop.SetProperty(brefInertia);
                            
                            brefInertia.ScaleFactors = new Scale3d(_scale);

                            // The annotation text becomes the GEFBI-TEXT{16} attribute value in
                            // SetAttribute.
                            var result = _doc.Editor.GetString(new PromptStringOptions("\n注釈を入力：")
                            {
                                AllowSpaces = true
                            });
                            if (result.Status != PromptStatus.OK)
                            {
                                EraseDrawnIds(tr);
                                tr.Commit();
                                return false;
                            }

                            var title = result.StringResult;

                            var ucs = _doc.Editor.CurrentUserCoordinateSystem;
                            ObjectId[] ids = { brefInertia.ObjectId };
                            // Holds the last transform from the drag callback, because Drag only
                            // previews movement and does not move the block.
                            var mat = Matrix3d.Identity;

                            DragCallback gi = (Point3d current, ref Matrix3d xform) =>
                            {
                                // The transform moves the block from the origin to the cursor
                                // point, and premultiplying it with the UCS matrix then maps the
                                // result through the current UCS.
                                xform = Matrix3d.Displacement(current - Point3d.Origin).PreMultiplyBy(ucs);
                                mat = xform;
                                return SamplerStatus.OK;
                            };

                            var pdo = new PromptDragOptions(SelectionSet.FromObjectIds(ids), "\n挿入点を指定：", gi)
                            {
                                AllowNone = true
                            };

                            // The drag is repeated until it returns OK, so the block cannot be
                            // left without an insertion point.
                            PromptResult res;
                            do
                            {
                                res = _doc.Editor.Drag(pdo);
                            } while (res.Status != PromptStatus.OK);

                            // The final placement is applied before the attributes are created.
                            // SetAttribute reads BlockTransform, which must already include this
                            // move.
                            brefInertia.TransformBy(mat);

                            SetAttribute(tr, brefInertia, title);

                            tr.Commit();
                        }
                    }
                    catch (Itjp.Ijcad.Runtime.Exception e)
                    {
                        EraseDrawnIds(tr);
                        tr.Commit();
                        throw;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Creates one attribute reference for each non-constant attribute definition in the
        /// block's definition. Tags found in the table get their value and a rewritten prompt on
        /// the definition, and any other tags keep the definition's defaults.
        /// </summary>
        private void SetAttribute(Transaction tr, BlockReference blkRef, string title)
        {
            // Maps each tag to (value, prompt). Material-related entries carry a null value and
            // only supply their prompt text.
            var att = new Dictionary<string, Tuple<string, string>>
            {
                {"GEFBI-TEXT{16}", new Tuple<string, string>(title, "説明")},
                {"GEFBI-I1", new Tuple<string, string>(_calc.I1.ToString(), "I1 断面2次モーメント")},
                {"GEFBI-I2", new Tuple<string, string>(_calc.I2.ToString(), "I2 断面2 次モーメント")},
                {"GEFBI-S1", new Tuple<string, string>(_calc.Sc.ToString(), "中立軸と圧縮側の最も外側の端との距離")},
                {"GEFBI-S2", new Tuple<string, string>(_calc.St.ToString(), "中立軸と引張側の最も外側の端との距離")},
                {"GEFBI-A", new Tuple<string, string>(_calc.A.ToString(), "面積")},
                {"GEFBI-ALPHA", new Tuple<string, string>(_calc.GetFO1Angle().ToString(), "Fの角度")},
                {"GEFBI-MAT", new Tuple<string, string>(null, "材料")},
                {"GEFBI-SIGMAB", new Tuple<string, string>(null, "極限強さの降伏点 [N/mm^2]")},
                {"GEFBI-E", new Tuple<string, string>(null, "縦弾性係数 E [N/mm^2]")},
                {"GEFBI-UNIT-I1", new Tuple<string, string>("[mm^4]", "I1 の単位")},
                {"GEFBI-UNIT-I2", new Tuple<string, string>("[mm^4]", "I2 の単位")},
                {"GEFBI-UNIT-SC", new Tuple<string, string>("[mm]", "S1 の単位")},
                {"GEFBI-UNIT-ST", new Tuple<string, string>("[mm]", "S2 の単位")},
                {"GEFBI-UNIT-A", new Tuple<string, string>("[mm^2]", "A の単位")},
            };

            using (var blkTblRec = (BlockTableRecord)tr.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead))
            {
                // Blocks without attribute definitions are left unchanged.
                if (!blkTblRec.HasAttributeDefinitions)
                {
                    return;
                }

                foreach (ObjectId blkId in blkTblRec)
                {
                    using (DBObject obj = tr.GetObject(blkId, OpenMode.ForRead))
                    {
                        if (!(obj is AttributeDefinition attDef))
                        {
                            continue;
                        }

                        if (attDef.Constant)
                        {
                            continue;
                        }

                        using (var attRef = new AttributeReference())
                        {
                            // Copies the definition's settings through the block transform, so the
                            // attribute follows the reference's scale and placement.
                            attRef.SetAttributeFromBlock(attDef, blkRef.BlockTransform);
                            attRef.Position = attDef.Position.TransformBy(blkRef.BlockTransform);
                            if (att.ContainsKey(attDef.Tag))
                            {
                                var str = att[attDef.Tag];
                                attRef.TextString = str.Item1;
                                // The definition was opened read-only, so it is upgraded before
                                // its prompt is changed. This edits the shared block definition,
                                // not only this reference.
                                attDef.UpgradeOpen();
                                attDef.Prompt = str.Item2;
                            }

                            blkRef.AttributeCollection.AppendAttribute(attRef);
                            tr.AddNewlyCreatedDBObject(attRef, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reopens an existing table block in a new transaction, records it as Block so
        /// EraseDrawnIds can reach it, and refreshes its computed values.
        /// </summary>
        public void UpdateTable(ObjectId id)
        {
            using (var dwg = new Dwg.Dwg())
            {
                using (var tr = dwg.Db.TransactionManager.StartTransaction())
                using (var br = (BlockReference)tr.GetObject(id, OpenMode.ForRead))
                {
                    Block = br.ObjectId;
                    UpdateAttribute(tr, br);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Overwrites only the six values that Calculate recalculates. The annotation, material and
        /// unit attributes keep whatever text they already have.
        /// </summary>
        private void UpdateAttribute(Transaction tr, BlockReference blkRef)
        {
            var att = new Dictionary<string, string>
            {
                {"GEFBI-I1", _calc.I1.ToString()},
                {"GEFBI-I2", _calc.I2.ToString()},
                {"GEFBI-S1", _calc.Sc.ToString()},
                {"GEFBI-S2", _calc.St.ToString()},
                {"GEFBI-A", _calc.A.ToString()},
                {"GEFBI-ALPHA", _calc.GetFO1Angle().ToString()},
            };

            foreach (ObjectId objectId in blkRef.AttributeCollection)
            {
                using (var attRef = (AttributeReference)tr.GetObject(objectId, OpenMode.ForWrite))
                {
                    // Attributes whose tag is not in the map are skipped and left unchanged.
                    if (!att.ContainsKey(attRef.Tag))
                    {
                        continue;
                    }

                    var value = att[attRef.Tag];
                    attRef.TextString = value;
                }
            }
        }
    }
}
