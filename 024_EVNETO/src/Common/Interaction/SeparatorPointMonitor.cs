/*
 * Gives live visual feedback while the cursor moves during a point prompt for picking or placing
 * separator lines. The constructor subscribes to the editor's PointMonitor event and Dispose
 * removes the handler, so an instance should be disposed when the prompt ends. In first-point mode
 * each cursor move searches a pick-box-sized window for separator entities and records the first
 * one that loads. Otherwise each move draws a temporary infinite line showing where a separator
 * would go and, when a base point is given, which orientation the cursor implies. Callers read
 * SelectedId and IsHorizontal after the prompt returns.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.GraphicsInterface;
using System;
namespace EVNETO.Common.Interaction
{
    public class SeparatorPointMonitor : IDisposable
    {
        private readonly Editor _editor;

        /// <summary>
        /// 水平フラグを確認
        /// </summary>
        public bool IsHorizontal { get; set; }

        /// <summary>
        /// 仕切線オブジェクトID
        /// </summary>
        public ObjectId SelectedId { get; private set; }

        /// <summary>
        /// 破棄フラグ
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// 選択中フラグ
        /// </summary>
        private bool _firstPoint;

        /// <summary>
        /// 仕切線垂直水平の長い方を強調表示で使用
        /// </summary>
        private Point3d? _basePoint;

        /// <summary>
        /// constructor , 引数あり
        /// </summary>
        public SeparatorPointMonitor(Editor ed, bool firstPoint, Point3d? basePoint = null)
        {
            _editor = ed;
            _firstPoint = firstPoint;
            _basePoint = basePoint;
            _editor.PointMonitor += EventPointMonitor;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SeparatorPointMonitor()
        {
            // The finalizer path leaves the event alone, so only an explicit Dispose detaches the
            // handler, and while subscribed the editor's event keeps the instance reachable.
            Dispose(false);
        }
        
        /// <summary>
        /// インスタンス破棄
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// インスタンス破棄
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;

            if (disposing)
            {
                _editor.PointMonitor -= this.EventPointMonitor;
            }
            _disposed = true;
        }

        /// <summary>
        /// ユーザー指定入力値を作成
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="allowArbitraryInput">コーナー用、図面データ外の任意のポイントへの入力リクエストが許可される</param>
        /// <param name="allowNone">コーナー用、nullを返すことができる</param>
        /// <returns></returns>
        public PromptPointOptions GetPointOptions(string msg, bool allowArbitraryInput, bool allowNone)
        {
            PromptPointOptions ppo = new PromptPointOptions(msg)
            {
                AppendKeywordsToMessage = false,
                AllowArbitraryInput = allowArbitraryInput, //コーナー用
                AllowNone = allowNone //コーナー用
            };

            return ppo;
        }

        /// <summary>
        /// UserInputPointMonitor
        /// </summary>
        private void EventPointMonitor(object sender, PointMonitorEventArgs e)
        {
            // Cleared on every event, even when no point was computed, so SelectedId only names a
            // separator under the latest cursor position.
            SelectedId = ObjectId.Null;
            if (!e.Context.PointComputed) return;

            try
            {
                ViewportDraw draw = e.Context.DrawContext;
                Point3d cp = e.Context.ComputedPoint;

                if (_firstPoint)
                {
                    short pickBox = (short)Application.GetSystemVariable("PICKBOX");
                    Point2d pixPerScreen = e.Context.DrawContext.Viewport.GetNumPixelsInUnitSquare(e.Context.ComputedPoint);
                    // Converts the pick box from pixels to drawing units: PICKBOX 3 at 30 pixels
                    // per unit gives 0.1, so the search window reaches 0.05 on each side of the
                    // cursor and the marker circle has radius 0.2.
                    double offset = (pickBox / pixPerScreen.X);
                    Vector3d boxOffset = new Vector3d(offset / 2.0, offset / 2.0, 0.0);

                    // Only entities carrying extended data registered under the Separator type's
                    // name pass this filter.
                    SelectionFilter filter = new SelectionFilter(new[] { new TypedValue((int)DxfCode.ExtendedDataRegAppName, typeof(Separator).Name) });
                    PromptSelectionResult psr = _editor.SelectCrossingWindow(cp - boxOffset, cp + boxOffset, filter);
                    if (psr.Status == PromptStatus.OK)
                    {
                        // The first candidate that loads as a Separator wins; the break ends the
                        // search once the circle marks the cursor.
                        foreach (ObjectId id in psr.Value.GetObjectIds())
                        {
                            Separator s = new Separator(id);
                            bool isOk;
                            using (var tr = id.Database.TransactionManager.StartTransaction())
                            {
                                try
                                {
                                    // A load that throws is logged and counted as not a separator,
                                    // so the next candidate is tried.
                                    isOk = s.AppLoad(tr, id.Database);

                                }
                                catch (Exception ex)
                                {
                                    SystemManager.Instance.LOGGER.Error(ex.Message, ex);
                                    isOk = false;
                                }
                            }
                            if (isOk)
                            {
                                SelectedId = id;
                                // 一時表示
                                draw.Geometry.Circle(cp, offset * 2.0, new Vector3d(0, 0, 1));
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (_basePoint.HasValue)
                    {
                        Vector3d abs = cp - _basePoint.Value;
                        // The larger cursor offset picks the orientation: base (0,0) with cursor
                        // (10,3) gives horizontal, cursor (3,10) vertical, and equal offsets give
                        // vertical.
                        IsHorizontal = Math.Abs(abs.X) > Math.Abs(abs.Y);

                        // The line is only drawn into the viewport, never added to a database, and
                        // the using block disposes it after drawing.
                        using (Xline dummySeparator = new Xline())
                        {
                            Separator.SetPosition(dummySeparator, _basePoint.Value, IsHorizontal);
                            // 一時表示
                            draw.Geometry.Draw(dummySeparator);
                        }
                    }
                    else
                    {
                        // Without a base point the preview passes through the cursor and keeps
                        // whatever IsHorizontal the caller set.
                        using (Xline dummySeparator = new Xline())
                        {
                            Separator.SetPosition(dummySeparator, cp, IsHorizontal);
                            // 一時表示
                            draw.Geometry.Draw(dummySeparator);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so a failure on one cursor move does not escape
                // the event handler.
                SystemManager.Instance.LOGGER.Error(ex);
            }
        }
    }
}
