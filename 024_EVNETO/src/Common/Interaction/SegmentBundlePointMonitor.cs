/*
 * Shows a live preview of a wire (a segment bundle) while the user picks its end point, clamping
 * the end to an angle step and bending it toward nearby connectors. The constructor hooks
 * EventPointMonitor to the editor, and Dispose unhooks it. The caller builds its prompt with
 * GetPointOptions and passes each keyword the user enters to SetKeywordOption, which changes the
 * angle mode or toggles the interval. On each mouse move the handler stores the cursor and
 * collects connector points of block references near it. When UseBasePoint is set it draws the
 * preview, writing into CurrentSegmentBundle, KakudoCyoseiSegBundle and ResultPoint, and it always
 * marks each found connector with a cross.
 */
using EVNETO.Command.Helper;
using System;
using System.Collections.Generic;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.GraphicsInterface;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.ApplicationServices.Core;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.Common.Page;
using EVNETO.PageObject;
using EVNETO.ProjectObject;

namespace EVNETO.Common.Interaction
{
    /// <summary>
    /// Dispose must be called to detach the handler from the editor, because the finalizer runs
    /// Dispose(false), which skips the unsubscribe.
    /// </summary>
    public class SegmentBundlePointMonitor : IDisposable
    {
        /// <summary>
        /// Angle steps the user can choose, with angles in radians. Keyword is what the prompt
        /// accepts and what SetKeywordOption matches. An Angle of 0 turns clamping off in
        /// ClampAngle. The User entry starts at 0 and is overwritten by SetKeywordOption, and the
        /// new value lasts as long as this instance.
        /// </summary>
        private readonly List<InputAngle> modeAngle = new List<InputAngle>()
        {
            new InputAngle() {Mode = AngleMode.None, Angle = 0, Name = "角度フリー", Keyword = "0"},
            new InputAngle() {Mode = AngleMode.Angle45, Angle = 45 * (Math.PI / 180), Name = "45度", Keyword = "4"},
            new InputAngle() {Mode = AngleMode.Angle22_5, Angle = 22.5 * (Math.PI / 180), Name = "22.5度", Keyword = "2"},
            new InputAngle() {Mode = AngleMode.Angle90, Angle = 90 * (Math.PI / 180), Name = "90度", Keyword = "9"},
            new InputAngle() {Mode= AngleMode.User, Angle = 0, Name = "ユーザ指定", Keyword="A"}
        };

        /// <summary>
        /// Each value has exactly one entry in modeAngle, which GetAngle relies on: Find would
        /// return null for a value without one.
        /// </summary>
        public enum AngleMode
        {
            None,       // 角度フリー
            Angle45,    // 45度
            Angle22_5,  // 22.5度
            Angle90,    // 直交
            User        // ユーザ指定
        }

        /// <summary>
        /// 現在の配線モード
        /// </summary>
        public AngleMode InputAngleMode { get; set; }

        /// <summary>
        /// Ws配線モード
        /// </summary>
        public MonitorMode MonitorMode { get; set; }

        /// <summary>
        /// The bundle being previewed. Its MainSegToPoint is overwritten on every preview, and it
        /// must be set whenever UseBasePoint is true, because the draw methods use it without a
        /// null check.
        /// </summary>
        public SegmentBundle CurrentSegmentBundle { get; set; }
        /// <summary>
        /// The second bundle, running from the adjusted end to the connector. It is rebuilt when a
        /// connector is near and set to null when the plain preview is drawn, so after a pick it
        /// shows which case applied last.
        /// </summary>
        public SegmentBundle KakudoCyoseiSegBundle { get; set; }

        /// <summary>
        /// 角度調整後の配線終点
        /// </summary>
        public Point3d ResultPoint { get; private set; }


        /// <summary>
        /// A mutable entry. Its Angle is changed in place for the User mode.
        /// </summary>
        private class InputAngle
        {
            public AngleMode Mode;
            public double Angle;
            public string Name = "";
            public string Keyword = "";
        }

        private Editor _editor;
        private bool Disposed;
        /// <summary>
        /// Stays null until the first computed point. It keeps the last value when a later event
        /// has no computed point.
        /// </summary>
        private Point3d? _lastMousePoint;
        /// <summary>
        /// Replaced on each search. When a search is skipped (Symbol mode without a previous
        /// bundle), the list from the earlier search is kept and still drawn and snapped to.
        /// </summary>
        List<KeyValuePair<Direction, Point3d>> _connPointsNearCursor;
        /// <summary>
        /// Half-diagonal of the search window. It is also reused as the arm of each connector
        /// cross.
        /// </summary>
        Vector3d _crossVec;
        PageNode _currentPage;

        /// <summary>
        /// When false only the connector crosses are drawn, and the bundle is not touched.
        /// </summary>
        public bool UseBasePoint { get; set; }

        public SegmentBundlePointMonitor(Editor ed)
        {
            InputAngleMode = AngleMode.None;
            ResultPoint = Point3d.Origin;
            UseBasePoint = false;
            _editor = ed;

            _currentPage = SystemManager.Instance.ProjectTreeManager.CurrentPage();

            // Subscribed here, so every mouse move goes to EventPointMonitor until Dispose(true).
            _editor.PointMonitor += new PointMonitorEventHandler(EventPointMonitor);
            this.MonitorMode = MonitorMode.EmptySpace;
        }

        ~SegmentBundlePointMonitor()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The Disposed flag makes repeat calls do nothing. Removing a new delegate instance works
        /// because delegates compare equal by target and method.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    _editor.PointMonitor -= new PointMonitorEventHandler(EventPointMonitor);
                }
                Disposed = true;
            }
        }

        /// <summary>
        /// Builds the prompt text from the table in order, with msg placed into {0}. With
        /// isMultiSegment true the keyword list is "0 4 2 9 A T", and "反転(T)" closes the bracket.
        /// Without it the list ends "A " and the text keeps a trailing "/" before "]".
        /// AllowArbitraryInput and AllowNone let the prompt return input other than a picked point,
        /// and an empty reply.
        /// </summary>
        public PromptPointOptions GetPointOptions(string msg, bool isMultiSegment)
        {
            string modeString = "";
            string keywordMsg = "\n配線の{0}を選択[";

            foreach (var item in modeAngle)
            {
                modeString += $"{item.Keyword} ";
                keywordMsg += $"{item.Name}({item.Keyword})/";
            }

            if (isMultiSegment)
            {
                modeString += "T";
                keywordMsg += "反転(T)";
            }
            keywordMsg += "]";

            PromptPointOptions ppo = new PromptPointOptions(String.Format(keywordMsg, msg), modeString);
            ppo.AllowArbitraryInput = true;
            ppo.AllowNone = true;

            return ppo;
        }

        public void SetKeywordOption(string keyword)
        {
            // "T" is checked first and without regard to case. Other keywords must match a Keyword
            // exactly. If no bundle is set, "T" falls through to the lookup, finds nothing and is
            // logged.
            if (keyword.ToUpper().Equals("T") && CurrentSegmentBundle != null)
            {
                // In Symbol mode the interval of a first bundle (one without a previous bundle) is
                // left as it is.
                if ( this.MonitorMode == MonitorMode.Symbol && CurrentSegmentBundle.HasPrevious == false)
                {
                    // nop
                }
                else
                {
                    CurrentSegmentBundle.ToggleInterval();
                }
                return;
            }

            var ia = modeAngle.Find(key => key.Keyword == keyword);
            if (ia == null)
            {
                SystemManager.Instance.LOGGER.FatalFormat("キーワードが無効です。[{0}]", keyword);
                return;
            }
            InputAngleMode = ia.Mode;

            // The prompt shows the current User angle in degrees. If the user cancels, the
            // previous angle stays, and at first that is 0, which means free angle.
            if (InputAngleMode == AngleMode.User)
            {
                var pd = _editor.GetDouble(String.Format("角度指定<{0}>:", MathUtility.RadianToDegree(ia.Angle)));
                if (pd.Status == PromptStatus.OK)
                {
                    ia.Angle = MathUtility.DegreeToRadian(pd.Value);
                }
            }
        }

        /// <summary>
        /// 配線始点からの平面図での角度がInputAngle.Angleの整数倍になるように配線終点を補正する
        /// </summary>
        private void EventPointMonitor(object sender, PointMonitorEventArgs e)
        {
            Editor ed = (Editor)sender;
            // A handler call with no computed point changes nothing, not even the cursor position.
            if (e.Context.PointComputed == false)
            {
                return;
            }
            _lastMousePoint = e.Context.ComputedPoint;

            try
            {
                // Symbol配線モードでもcurrentがNullのままAltキー操作があるので対策
                if ( this.MonitorMode == MonitorMode.EmptySpace || CurrentSegmentBundle != null && CurrentSegmentBundle.HasPrevious)
                {
                    //配線では、配線の反転やPrevioueを含めて接続コネクタ不要。
                    SearchConnectionPointsNearCursor(ed, e);
                }

                // The preview needs CurrentSegmentBundle and is skipped until the caller turns it
                // on. The crosses are drawn in either case.
                if (UseBasePoint)
                {
                    DrawPreview(e.Context.DrawContext);
                }
                DrawRubber(e.Context.DrawContext);
            }
            catch (System.Exception ex)
            {
                // Any failure is logged so that it does not propagate out of the editor event.
                SystemManager.Instance.LOGGER.Fatal(ex);
            }
        }


        private void SearchConnectionPointsNearCursor(Editor ed, PointMonitorEventArgs e)
        {
            // PICKBOX is in pixels. Dividing by pixels per drawing unit gives its width in drawing
            // units. For example, a pickbox of 3 at 2 pixels per unit gives width 1.5 and
            // _crossVec (7.5, 7.5, 0), so the crossing window is 15 by 15 units centred on the
            // cursor.
            short pickbox = (short)Application.GetSystemVariable("PICKBOX");
            Point2d numPix = e.Context.DrawContext.Viewport.GetNumPixelsInUnitSquare(e.Context.ComputedPoint);
            double width = pickbox / numPix.X;
            _crossVec = new Vector3d(width / 2, width / 2, 0) * 10;
            // Only block references (INSERT) can carry connection points.
            SelectionFilter filter = new SelectionFilter(new TypedValue[]
            {
                new TypedValue((int)DxfCode.Start, "INSERT"),
            });
            PromptSelectionResult pse = ed.SelectCrossingWindow(
                e.Context.ComputedPoint - _crossVec,
                e.Context.ComputedPoint + _crossVec,
                filter);
            _connPointsNearCursor = GetConnectionPointsFromSelectionResult(pse);
        }

        /// <summary>
        /// Returns an empty list unless the selection succeeded with at least one object. For each
        /// connection point, the last character of the attribute text is mapped to a Direction, and
        /// points whose letter maps to no Direction are dropped.
        /// </summary>
        public List<KeyValuePair<Direction, Point3d>> GetConnectionPointsFromSelectionResult(PromptSelectionResult pse)
        {
            List<KeyValuePair<Direction, Point3d>> points = new List<KeyValuePair<Direction, Point3d>>();
            if (pse.Status == PromptStatus.OK && pse.Value.Count > 0)
            {
                PageTransactionManager transactionManager = PageTransactionManager.GetForCurrentPage(_currentPage, false);
                ObjectId[] ids = pse.Value.GetObjectIds();
                foreach (ObjectId id in ids)
                {
                    if (BlockUtility.IsBlockReference(id))
                    {
                        // Each block is read in its own read call on the transaction manager of
                        // the page captured at construction. The delegate returns true after
                        // visiting all of the block's connection points.
                        transactionManager.Read(delegate (Transaction tran, Database db, long pageId) {
                            BlockUtility.ExecuteEachConnectionPoint(tran, id, delegate (string attText, Point3d pos) {
                                SystemManager.Instance.LOGGER.DebugFormat("ConnectionPoint text={0}, pos={1}", attText, pos);
                                Direction? conDir = DirectionExt.FromSingleLetterCode(attText.Substring(attText.Length - 1, 1));
                                if (conDir != null)
                                {
                                    points.Add(new KeyValuePair<Direction, Point3d>(conDir.Value, pos));
                                }
                            });
                            return true;
                        });
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// With no connector near the cursor the end just follows the clamped cursor. Otherwise the
        /// wire is bent to reach the nearest connector.
        /// </summary>
        private void DrawPreview(ViewportDraw vpDraw)
        {
            if (_connPointsNearCursor == null || _connPointsNearCursor.Count == 0)
            {
                DrawSegmentBundleWithoutKakudoCyosei(vpDraw);
            }
            else
            {
                DrawSegmentBundleWithKakudoCyosei(vpDraw);
            }
        }

        /// <summary>
        /// Writes the clamped cursor into MainSegToPoint and draws the main line, the NumSegments -
        /// 1 offset sub-lines, and the links to the previous bundle. ResultPoint is not updated on
        /// this path.
        /// </summary>
        private void DrawSegmentBundleWithoutKakudoCyosei(ViewportDraw vpDraw)
        {
            if (_lastMousePoint.HasValue == false)
            {
                return;
            }

            Point3d fromPt = CurrentSegmentBundle.MainSegFromPoint;
            
            Point3d toPt = _lastMousePoint.Value;
            if (CurrentSegmentBundle.IsForcedHorizontalAngle)
            {
                //水平方向に強制的に拘束する
                toPt = ClampAngleToHorizontal(fromPt, toPt);
            }
            else if (CurrentSegmentBundle.IsForcedVerticalAngle)
            {
                //垂直方向に強制的に拘束する
                toPt = ClampAngleToVertical(fromPt, toPt);
            }
            else
            {
                toPt = ClampAngle(fromPt, toPt);
            }

            CurrentSegmentBundle.MainSegToPoint = toPt;
            KakudoCyoseiSegBundle = null;

            DrawLine(vpDraw, CurrentSegmentBundle.MainSegFromPoint, CurrentSegmentBundle.MainSegToPoint);
            for (int i = 0; i < CurrentSegmentBundle.NumSegments - 1; i++)
            {
                Point3d pt0 = CurrentSegmentBundle.CalcSubSegmentFromPoint(i);
                Point3d pt1 = CurrentSegmentBundle.CalcSubSegmentToPoint(i);
                DrawLine(vpDraw, pt0, pt1);
            }

            DrawPrevSegmentBundleSubSegments(vpDraw, CurrentSegmentBundle);
        }

        /// <summary>
        /// Joins the start of each sub-segment to the matching sub-segment start of the previous
        /// bundle. Nothing is drawn for a first bundle.
        /// </summary>
        private void DrawPrevSegmentBundleSubSegments(ViewportDraw vpDraw, SegmentBundle segBundle)
        {
            if (segBundle.HasPrevious == false)
            {
                return;
            }

            for (int i = 0; i < segBundle.NumSegments - 1; i++)
            {
                Point3d pt0 = segBundle.CalcSubSegmentFromPoint(i);
                Point3d pt1 = segBundle.Previous.CalcSubSegmentFromPoint(i);
                DrawLine(vpDraw, pt1, pt0);
            }
        }

        /// <summary>
        /// Shortens the main segment so that a final leg to the nearest connector meets it at the
        /// mode angle. It falls back to the plain preview when the shortening would use up the
        /// whole main segment.
        /// </summary>
        private void DrawSegmentBundleWithKakudoCyosei(ViewportDraw vpDraw)
        {
            if (_lastMousePoint.HasValue == false)
            {
                return;
            }

            double inputAngle = GetAngle(InputAngleMode);
            //配線の最初点
            Point3d segStartPt = CurrentSegmentBundle.MainSegFromPoint;

            var pair = GetNearestConnectPoint(_lastMousePoint.Value);
            Direction connDir = pair.Key;
            Point3d connPt = pair.Value;

            //配線終点候補。マウス位置を水平方向・垂直方向の拘束を行う
            Point3d clampedPoint = ClampAngle(segStartPt, _lastMousePoint.Value, Math.PI / 2);
            if (CurrentSegmentBundle.IsForcedHorizontalAngle)
            {
                //水平方向に強制的に拘束する
                clampedPoint = ClampAngleToHorizontal(segStartPt, _lastMousePoint.Value);
            }
            else if (CurrentSegmentBundle.IsForcedVerticalAngle)
            {
                //垂直方向に強制的に拘束する
                clampedPoint = ClampAngleToVertical(segStartPt, _lastMousePoint.Value);
            }

            double tolerance = Tolerance.Global.EqualPoint;
            // Only the 90° mode counts as orthogonal. It gets the facing checks below and no angle
            // offset.
            bool isOrthogonal = Math.Abs(inputAngle - Math.PI / 2) < tolerance;
            if (isOrthogonal)
            {
                // If the start-to-connector vector points against the connector's direction along
                // that direction's axis, the main line switches to the other axis. For example, a
                // connector at X=0 facing +X with the start at X=10 gives -10 × 1 < 0, so the line
                // is clamped vertical.
                Vector3d connDirVec = connDir.GetVector(1.0);
                Vector3d vecSegStartToConn = connPt - segStartPt;
                if (connDir.IsHorizontal())
                {
                    if (vecSegStartToConn.X * connDirVec.X < 0)
                    {
                        clampedPoint = ClampAngleToVertical(segStartPt, _lastMousePoint.Value);
                    }
                }
                else
                {
                    if (vecSegStartToConn.Y * connDirVec.Y < 0)
                    {
                        clampedPoint = ClampAngleToHorizontal(segStartPt, _lastMousePoint.Value);
                    }
                }
            }

            //配線の方向ベクトル
            Vector3d vecSegment;
            // When the clamped end sits on the start, the direction is taken from the connector's
            // side instead. The X axis is the fallback when the connector also coincides with the
            // start, so GetNormal is never called on a zero vector.
            if (clampedPoint.IsEqualTo(segStartPt))
            {
                //始点と終点リアルタイム移動カーソルが同じ位置になっている
                if (CurrentSegmentBundle.IsForcedHorizontalAngle)
                {
                    //水平方向に強制的に拘束する
                    vecSegment = connPt.X >= segStartPt.X ? Vector3d.XAxis : -Vector3d.XAxis;
                }
                else if (CurrentSegmentBundle.IsForcedVerticalAngle)
                {
                    //垂直方向に強制的に拘束する
                    vecSegment = connPt.Y >= segStartPt.Y ? Vector3d.YAxis : -Vector3d.YAxis;
                }
                else
                {
                    vecSegment = !segStartPt.IsEqualTo(connPt) ? (connPt - segStartPt).GetNormal() : Vector3d.XAxis;
                }
            }
            else
            {
                vecSegment = (clampedPoint - segStartPt).GetNormal();
            }

            //配線の直線上でコネクタ位置に最も近い点
            PointOnCurve3d closest = new Line3d(segStartPt, vecSegment).GetClosestPointTo(connPt);
            Point3d intersectingPoint = closest.Point;

            double connLength = intersectingPoint.DistanceTo(connPt);
            // The end moves back by connLength × tan(90° − angle), so the leg from the end to the
            // connector forms the mode angle with the main line. For example, at 45° with
            // connLength 4 and the foot 10 from the start, the offset is 4 and the main segment is
            // 6. At 0° (free, or User not set) the tangent is huge, so the length goes negative
            // and the fallback applies.
            double angleOffset = isOrthogonal ? 0.0 : (connLength * Math.Tan((Math.PI / 2) - inputAngle));
            double mainSegLength = segStartPt.DistanceTo(closest.Point) - angleOffset;

            // The offset needs more room than the distance to the foot, so no bend fits, and the
            // clamped preview is drawn instead.
            if (angleOffset > tolerance && mainSegLength < tolerance)
            {
                DrawSegmentBundleWithoutKakudoCyosei(vpDraw);
                return;
            }

            //配線の主線を角度調整した結果のと終点位置。
            Point3d endPt = segStartPt + vecSegment * mainSegLength;

            CurrentSegmentBundle.MainSegToPoint = endPt;
            // The second bundle is built from the current one, then moved to run from the adjusted
            // end to the connector. ResultPoint is set only on this path.
            KakudoCyoseiSegBundle = new SegmentBundle(CurrentSegmentBundle);

            KakudoCyoseiSegBundle.MainSegFromPoint = endPt;
            KakudoCyoseiSegBundle.MainSegToPoint = connPt;
            ResultPoint = endPt;

            // Draws the second bundle's main and sub-lines, the current main line, and the link
            // lines of both bundles. The current bundle's own sub-lines are not drawn here.
            DrawLine(vpDraw, KakudoCyoseiSegBundle.MainSegFromPoint, KakudoCyoseiSegBundle.MainSegToPoint);
            for (int i = 0; i < KakudoCyoseiSegBundle.NumSegments - 1; i++)
            {
                Point3d pt0 = KakudoCyoseiSegBundle.CalcSubSegmentFromPoint(i);
                Point3d pt1 = KakudoCyoseiSegBundle.CalcSubSegmentToPoint(i);
                DrawLine(vpDraw, pt0, pt1);
            }

            DrawLine(vpDraw, CurrentSegmentBundle.MainSegFromPoint, CurrentSegmentBundle.MainSegToPoint);
            DrawPrevSegmentBundleSubSegments(vpDraw, KakudoCyoseiSegBundle);
            DrawPrevSegmentBundleSubSegments(vpDraw, CurrentSegmentBundle);
        }

        /// <summary>
        /// 指定点に一番近いコネクタ点を返す
        /// </summary>
        private KeyValuePair<Direction, Point3d> GetNearestConnectPoint(Point3d fromPt)
        {
            double distance = double.MaxValue;
            // Only reached with a non-empty list. The strict comparison keeps the first of equally
            // near points.
            KeyValuePair<Direction, Point3d> result = new KeyValuePair<Direction, Point3d>(0, new Point3d());
            foreach (KeyValuePair<Direction, Point3d> pair in _connPointsNearCursor)
            {
                Point3d pt = pair.Value;
                double d = pt.DistanceTo(fromPt);
                if (distance > d)
                {
                    result = pair;
                    distance = d;
                }
            }
            return result;
        }

        /// <summary>
        /// 垂直線に近づける
        /// </summary>
        private Point3d ClampAngleToVertical(Point3d fromPt, Point3d toPt)
        {
            // The X of fromPt and the Y of toPt give a vertical line from fromPt. Z is taken from
            // toPt.
            return new Point3d(fromPt.X, toPt.Y, toPt.Z);
        }
        /// <summary>
        /// 水平線に近づける
        /// </summary>
        private Point3d ClampAngleToHorizontal(Point3d fromPt, Point3d toPt)
        {
            return new Point3d(toPt.X, fromPt.Y, toPt.Z);
        }

        /// <summary>
        /// fromPtに対して指定された角度になるようにtoPtを補正する
        /// </summary>
        private Point3d ClampAngle(Point3d fromPt, Point3d toPt)
        {
            var angle = GetAngle(InputAngleMode);
            return ClampAngle(fromPt, toPt, angle);
        }

        /// <summary>
        /// `from` is the angle from vec to the X axis about Z. Its remainder by the step is the
        /// correction, moved into (−step/2, step/2]. For example, with a 45° step and from = 350°,
        /// 350 % 45 = 35, which exceeds 22.5, so vec is rotated by −10°. The result is toPt
        /// projected onto the rotated direction, so its length is |vec| × cos(correction).
        /// </summary>
        private Point3d ClampAngle(Point3d fromPt, Point3d toPt, double angle)
        {
            if (MathUtility.IsEqualRealVector(angle, 0 /* 角度フリー */))
            {
                return toPt;
            }

            // A zero vector has no direction to snap, so the point is returned unchanged.
            if (fromPt.IsEqualTo(toPt))
            {
                return toPt;
            }

            var vec = toPt - fromPt;

            double from = vec.GetAngleTo(Vector3d.XAxis, Vector3d.ZAxis);

            // 目標ベクトルを求める（補正量）
            double rangle = (from % angle);
            if (rangle > angle / 2)
            {
                rangle = rangle - angle;
            }
            // 求めたベクトルからポイントを取得
            var rv = vec.RotateBy(rangle, Vector3d.ZAxis);
            var dv = rv.GetNormal();
            toPt = fromPt + dv * dv.DotProduct(vec);

            return toPt;
        }

        private double GetAngle(AngleMode mode)
        {
            // The User entry returns whatever angle SetKeywordOption last stored in it.
            return modeAngle.Find(val => val.Mode == mode).Angle;
        }

        /// <summary>
        /// Crosses mark every connector found by the latest search, whether or not a preview is
        /// drawn.
        /// </summary>
        private void DrawRubber(ViewportDraw vpDraw)
        {
            if (_connPointsNearCursor != null)
            {
                foreach (var kv in _connPointsNearCursor)
                {
                    DrawCross(vpDraw, kv.Value, _crossVec);
                }
            }
        }

        /// <summary>
        /// Two lines through pt, one along vec and one along its mirror, drawn as a cross.
        /// </summary>
        private void DrawCross(ViewportDraw vpDraw, Point3d pt, Vector3d vec)
        {
            DrawLine(vpDraw, pt - vec, pt + vec);
            DrawLine(vpDraw, pt - vec.Mirror(Vector3d.YAxis), pt + vec.Mirror(Vector3d.YAxis));
        }

        /// <summary>
        /// 線の描画
        /// </summary>
        private void DrawLine(ViewportDraw vpDraw, Point3d from, Point3d to)
        {
            // Each line is drawn with color index 7. A failure is logged for that one line, so the
            // rest of the preview still draws.
            try
            {
                // 色	
                vpDraw.SubEntityTraits.Color = (short)7;

                Point3dCollection points = new Point3dCollection();
                points.Add(from);
                points.Add(to);
                vpDraw.Geometry.Polyline(points, Vector3d.ZAxis, IntPtr.Zero);
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        /// <summary>
        /// 位置から最寄りのコネクタ位置を返す。
        /// </summary>
        public Point3d? SnapToNearestConnector(Point3d pos)
        {
            if (_connPointsNearCursor == null || _connPointsNearCursor.Count == 0)
            {
                return null;
            }

            double distance = double.MaxValue;
            Point3d? result = null;

            foreach (KeyValuePair<Direction, Point3d> pair in _connPointsNearCursor)
            {
                Point3d connPos = pair.Value;
                double distanceToPt = pos.DistanceTo(connPos);
                if (distanceToPt < distance)
                {
                    distance = distanceToPt;
                    result = new Point3d?(connPos);
                }
            }
            return result;
        }
    }
}
