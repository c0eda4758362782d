// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.Editor: the command line of a document.
// The user's answers come from ScriptedInput (filled by the runner or a test): a Point3d answers a
// point, a string a keyword or text ("" is Enter), a double or int a number, an ObjectId an entity,
// an ObjectId[] a selection, a PromptStatus that status; an empty queue cancels.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace Itjp.Ijcad.EditorInput
{
    public class Editor
    {
        internal Editor(Document document) { Document = document; }

        public Document Document { get; }

        /// <summary>The user's answers, in order.</summary>
        public Queue<object> ScriptedInput { get; } = new Queue<object>();

        /// <summary>Everything written to the command line.</summary>
        public StringBuilder Transcript { get; } = new StringBuilder();

        public Matrix3d CurrentUserCoordinateSystem { get; set; } = Matrix3d.Identity;
        /// <summary>
        /// Always true here; the CAD system reports false while a command or prompt is active.
        /// </summary>
        public bool IsQuiescent => true;

        public event EventHandler<PromptPointOptionsEventArgs> PromptingForPoint;
        public event EventHandler<PromptPointOptionsEventArgs> PromptingForCorner;
        public event EventHandler<PromptDistanceOptionsEventArgs> PromptingForDistance;
        public event EventHandler<PromptAngleOptionsEventArgs> PromptingForAngle;
        public event EventHandler<PromptDoubleOptionsEventArgs> PromptingForDouble;
        public event EventHandler<PromptIntegerOptionsEventArgs> PromptingForInteger;
        public event EventHandler<PromptStringOptionsEventArgs> PromptingForString;
        public event EventHandler<PromptKeywordOptionsEventArgs> PromptingForKeyword;
        public event EventHandler<PromptEntityOptionsEventArgs> PromptingForEntity;
        public event EventHandler<PromptNestedEntityOptionsEventArgs> PromptingForNestedEntity;
        public event EventHandler<PromptSelectionOptionsEventArgs> PromptingForSelection;
        public event EventHandler<PromptPointResultEventArgs> PromptedForPoint;
        public event EventHandler<PromptPointResultEventArgs> PromptedForCorner;
        public event EventHandler<PromptDoubleResultEventArgs> PromptedForDistance;
        public event EventHandler<PromptDoubleResultEventArgs> PromptedForAngle;
        public event EventHandler<PromptDoubleResultEventArgs> PromptedForDouble;
        public event EventHandler<PromptIntegerResultEventArgs> PromptedForInteger;
        public event EventHandler<PromptStringResultEventArgs> PromptedForString;
        public event EventHandler<PromptStringResultEventArgs> PromptedForKeyword;
        public event EventHandler<PromptEntityResultEventArgs> PromptedForEntity;
        public event EventHandler<PromptNestedEntityResultEventArgs> PromptedForNestedEntity;
        public event EventHandler<PromptSelectionResultEventArgs> PromptedForSelection;
        public event EventHandler<SelectionAddedEventArgs> SelectionAdded;
        public event EventHandler<SelectionRemovedEventArgs> SelectionRemoved;
        public event EventHandler<DraggingEventArgs> Dragging;
        public event EventHandler<DraggingEndedEventArgs> DraggingEnded;
        public event PointMonitorEventHandler PointMonitor;

        public void WriteMessage(string message, params object[] parameter)
        {
            var text = parameter == null || parameter.Length == 0 ? message : string.Format(message, parameter);
            Transcript.Append(text);
        }

        private object Next() => ScriptedInput.Count == 0 ? PromptStatus.Cancel : ScriptedInput.Dequeue();

        private void Prompt(string message)
        {
            Transcript.Append(message);
            Application.SetSystemVariable("LASTPROMPT", (message ?? "").Trim('\n'));
        }

        private static PromptStatus? StatusOf(object input) => input is PromptStatus s ? s : (PromptStatus?)null;

        // ---- points ----

        public PromptPointResult GetPoint(string message) => GetPoint(new PromptPointOptions(message));

        public PromptPointResult GetPoint(PromptPointOptions options)
        {
            PromptingForPoint?.Invoke(this, new PromptPointOptionsEventArgs(options));
            var r = ReadPoint(options.Message, options.Keywords, options.AllowNone);
            PromptedForPoint?.Invoke(this, new PromptPointResultEventArgs(r));
            return r;
        }

        public PromptPointResult GetCorner(PromptCornerOptions options)
        {
            PromptingForCorner?.Invoke(this, new PromptPointOptionsEventArgs(options));
            var r = ReadPoint(options.Message, options.Keywords, options.AllowNone);
            PromptedForCorner?.Invoke(this, new PromptPointResultEventArgs(r));
            return r;
        }

        private PromptPointResult ReadPoint(string message, KeywordCollection keywords, bool allowNone)
        {
            Prompt(message);
            while (true)
            {
                var input = Next();
                if (StatusOf(input) is PromptStatus s) return new PromptPointResult(s, "", Point3d.Origin);
                if (input is Point3d p)
                {
                    PointMonitor?.Invoke(this, new PointMonitorEventArgs(p));
                    Application.SetSystemVariable("LASTPOINT", p);
                    return new PromptPointResult(PromptStatus.OK, "", p);
                }
                if (input is string str)
                {
                    if (str.Length == 0)
                    {
                        if (allowNone) return new PromptPointResult(PromptStatus.None, "", Point3d.Origin);
                        continue;
                    }
                    var kw = keywords.Match(str);
                    if (kw != null) return new PromptPointResult(PromptStatus.Keyword, kw.GlobalName, Point3d.Origin);
                    var parts = str.Split(',');
                    if (parts.Length >= 2 && parts.All(x => double.TryParse(x, out _)))
                    {
                        var v = parts.Select(double.Parse).ToArray();
                        var p2 = new Point3d(v[0], v[1], v.Length > 2 ? v[2] : 0);
                        Application.SetSystemVariable("LASTPOINT", p2);
                        return new PromptPointResult(PromptStatus.OK, "", p2);
                    }
                }
                Transcript.Append("\nPoint or option keyword required.");
            }
        }

        // ---- entities and selections ----

        public PromptEntityResult GetEntity(string message) => GetEntity(new PromptEntityOptions(message));

        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            PromptingForEntity?.Invoke(this, new PromptEntityOptionsEventArgs(options));
            PromptEntityResult r = null;
            Prompt(options.Message);
            while (r == null)
            {
                var input = Next();
                if (StatusOf(input) is PromptStatus s) r = new PromptEntityResult(s, "", ObjectId.Null, Point3d.Origin);
                else if (input is ObjectId id && id.IsValid && !id.IsErased)
                {
                    if (options.Allows(id.Target)) r = new PromptEntityResult(PromptStatus.OK, "", id, Point3d.Origin);
                    else Transcript.Append(options.RejectMessage);
                }
                else if (input is string str)
                {
                    if (str.Length == 0 && options.AllowNone) r = new PromptEntityResult(PromptStatus.None, "", ObjectId.Null, Point3d.Origin);
                    else if (options.Keywords.Match(str) is Keyword kw) r = new PromptEntityResult(PromptStatus.Keyword, kw.GlobalName, ObjectId.Null, Point3d.Origin);
                }
            }
            PromptedForEntity?.Invoke(this, new PromptEntityResultEventArgs(r));
            return r;
        }

        public PromptNestedEntityResult GetNestedEntity(PromptNestedEntityOptions options)
        {
            PromptingForNestedEntity?.Invoke(this, new PromptNestedEntityOptionsEventArgs(options));
            Prompt(options.Message);
            var input = Next();
            var r = input is ObjectId id && id.IsValid
                ? new PromptNestedEntityResult(PromptStatus.OK, "", id, Point3d.Origin)
                : new PromptNestedEntityResult(StatusOf(input) ?? PromptStatus.Cancel, "", ObjectId.Null, Point3d.Origin);
            PromptedForNestedEntity?.Invoke(this, new PromptNestedEntityResultEventArgs(r));
            return r;
        }

        public PromptSelectionResult GetSelection() => GetSelection(new PromptSelectionOptions());
        public PromptSelectionResult GetSelection(PromptSelectionOptions options) => GetSelection(options, null);

        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            PromptingForSelection?.Invoke(this, new PromptSelectionOptionsEventArgs(options));
            Prompt(options.MessageForAdding);
            var input = Next();
            PromptSelectionResult r;
            if (input is ObjectId[] ids)
            {
                var kept = ids.Where(i => i.IsValid && !i.IsErased && (filter == null || filter.Accepts(i.Target))).ToArray();
                SelectionAdded?.Invoke(this, new SelectionAddedEventArgs(kept));
                r = kept.Length == 0 ? new PromptSelectionResult(PromptStatus.Error, null) : new PromptSelectionResult(PromptStatus.OK, SelectionSet.FromObjectIds(kept));
            }
            else r = new PromptSelectionResult(StatusOf(input) ?? PromptStatus.Cancel, null);
            PromptedForSelection?.Invoke(this, new PromptSelectionResultEventArgs(r));
            return r;
        }

        /// <summary>Every entity of the current space the filter accepts.</summary>
        public PromptSelectionResult SelectAll() => SelectAll(null);

        public PromptSelectionResult SelectAll(SelectionFilter filter)
            => Select(e => true, filter);

        /// <summary>Entities whose extents meet the window (crossing selection).</summary>
        public PromptSelectionResult SelectCrossingWindow(Point3d pt1, Point3d pt2) => SelectCrossingWindow(pt1, pt2, null);

        public PromptSelectionResult SelectCrossingWindow(Point3d pt1, Point3d pt2, SelectionFilter filter)
        {
            var w = new Extents3d(new Point3d(Math.Min(pt1.X, pt2.X), Math.Min(pt1.Y, pt2.Y), 0), new Point3d(Math.Max(pt1.X, pt2.X), Math.Max(pt1.Y, pt2.Y), 0));
            // Entities are compared on their extents only, so one without bounds is never picked;
            // the CAD system tests the geometry shown in the view.
            return Select(e => e.Bounds is Extents3d b && b.MinPoint.X <= w.MaxPoint.X && w.MinPoint.X <= b.MaxPoint.X && b.MinPoint.Y <= w.MaxPoint.Y && w.MinPoint.Y <= b.MaxPoint.Y, filter);
        }

        /// <summary>Entities whose extents lie wholly inside the polygon.</summary>
        public PromptSelectionResult SelectWindowPolygon(Point3dCollection polygon) => SelectWindowPolygon(polygon, null);

        public PromptSelectionResult SelectWindowPolygon(Point3dCollection polygon, SelectionFilter filter)
        {
            var pts = polygon.ToList();
            bool Inside(Point3d p)
            {
                bool inside = false;
                for (int i = 0, j = pts.Count - 1; i < pts.Count; j = i++)
                    if ((pts[i].Y > p.Y) != (pts[j].Y > p.Y) && p.X < (pts[j].X - pts[i].X) * (p.Y - pts[i].Y) / (pts[j].Y - pts[i].Y) + pts[i].X) inside = !inside;
                return inside;
            }
            return Select(e => e.Bounds is Extents3d b && Inside(b.MinPoint) && Inside(b.MaxPoint) && Inside(new Point3d(b.MinPoint.X, b.MaxPoint.Y, 0)) && Inside(new Point3d(b.MaxPoint.X, b.MinPoint.Y, 0)), filter);
        }

        private PromptSelectionResult Select(Func<Entity, bool> test, SelectionFilter filter)
        {
            var db = Document.Database;
            var space = db.CurrentSpaceId.IsValid ? db.CurrentSpaceId : ((BlockTable)db.BlockTableId.Target)[BlockTableRecord.ModelSpace];
            var ids = ((BlockTableRecord)space.Target).Cast<ObjectId>()
                .Where(i => i.IsValid && !i.IsErased && i.Target is Entity e && (filter == null || filter.Accepts(e)) && test(e))
                .ToArray();
            return ids.Length == 0 ? new PromptSelectionResult(PromptStatus.Error, null) : new PromptSelectionResult(PromptStatus.OK, SelectionSet.FromObjectIds(ids));
        }

        /// <summary>The view shown; the stand-in keeps it.</summary>
        public ViewTableRecord CurrentView { get; private set; } = new ViewTableRecord();

        public void SetCurrentView(ViewTableRecord view) => CurrentView = view;

        public ViewTableRecord GetCurrentView() => CurrentView;

        /// <summary>Asks for a file name to save to; the answer is the next scripted text.</summary>
        public PromptFileNameResult GetFileNameForSave(PromptSaveFileOptions options)
        {
            Prompt(options.Message);
            var input = Next();
            return input is string s ? new PromptFileNameResult(PromptStatus.OK, s) : new PromptFileNameResult(StatusOf(input) ?? PromptStatus.Cancel, "");
        }

        /// <summary>Pick-first selection; the stand-in starts every command with none.</summary>
        public PromptSelectionResult SelectImplied() => new PromptSelectionResult(PromptStatus.Error, null);

        /// <summary>
        /// Both overloads ignore what they are given and only raise the event; the CAD system makes
        /// it the pick-first selection.
        /// </summary>
        public void SetImpliedSelection(ObjectId[] ids) => Document.RaiseImpliedSelectionChanged();

        public void SetImpliedSelection(SelectionSet selectionSet) => Document.RaiseImpliedSelectionChanged();

        public PromptSelectionResult GetSelection(SelectionFilter filter) => GetSelection(new PromptSelectionOptions(), filter);

        /// <summary>Drags the selection; the answer is the destination point, passed through the callback first.</summary>
        public PromptPointResult Drag(SelectionSet selection, string message, DragCallback callback)
        {
            var r = GetPoint(new PromptPointOptions(message));
            if (r.Status == PromptStatus.OK && callback != null)
            {
                var m = Matrix3d.Identity;
                // The matrix the callback fills is discarded, so nothing is shown moving; the CAD
                // system draws the selection with it while dragging.
                callback(r.Value, ref m);
            }
            return r;
        }

        // ---- text and keywords ----

        public PromptResult GetString(string message) => GetString(new PromptStringOptions(message));

        public PromptResult GetString(PromptStringOptions options)
        {
            PromptingForString?.Invoke(this, new PromptStringOptionsEventArgs(options));
            Prompt(options.Message);
            var input = Next();
            PromptResult r;
            if (input is string s)
            {
                if (!options.AllowSpaces && s.Contains(" ")) s = s.Substring(0, s.IndexOf(' '));
                if (s.Length == 0 && options.UseDefaultValue) s = options.DefaultValue;
                r = new PromptResult(PromptStatus.OK, s);
            }
            else if (input is double || input is int) r = new PromptResult(PromptStatus.OK, Convert.ToString(input, System.Globalization.CultureInfo.CurrentCulture));
            else r = new PromptResult(StatusOf(input) ?? PromptStatus.Cancel, "");
            PromptedForString?.Invoke(this, new PromptStringResultEventArgs(r));
            return r;
        }

        public PromptResult GetKeywords(string message, params string[] globalKeywords)
        {
            var o = new PromptKeywordOptions(message);
            foreach (var k in globalKeywords) o.Keywords.Add(k);
            return GetKeywords(o);
        }

        public PromptResult GetKeywords(PromptKeywordOptions options)
        {
            PromptingForKeyword?.Invoke(this, new PromptKeywordOptionsEventArgs(options));
            Prompt(options.Message);
            PromptResult r = null;
            while (r == null)
            {
                var input = Next();
                if (StatusOf(input) is PromptStatus s) { r = new PromptResult(s, ""); break; }
                var str = input as string ?? Convert.ToString(input);
                if (str.Length == 0)
                {
                    if (!string.IsNullOrEmpty(options.Keywords.Default)) r = new PromptResult(PromptStatus.OK, options.Keywords.Default);
                    else if (options.AllowNone) r = new PromptResult(PromptStatus.None, "");
                    continue;
                }
                var kw = options.Keywords.Match(str);
                if (kw != null) r = new PromptResult(PromptStatus.OK, kw.GlobalName);
                else if (options.AllowArbitraryInput) r = new PromptResult(PromptStatus.OK, str);
                else Transcript.Append("\nInvalid option keyword.");
            }
            PromptedForKeyword?.Invoke(this, new PromptStringResultEventArgs(r));
            return r;
        }

        // ---- numbers ----

        public PromptDoubleResult GetDouble(string message) => GetDouble(new PromptDoubleOptions(message));

        public PromptDoubleResult GetDouble(PromptDoubleOptions options)
        {
            PromptingForDouble?.Invoke(this, new PromptDoubleOptionsEventArgs(options));
            var r = ReadDouble(options);
            PromptedForDouble?.Invoke(this, new PromptDoubleResultEventArgs(r));
            return r;
        }

        public PromptDoubleResult GetDistance(string message) => GetDistance(new PromptDistanceOptions(message));

        public PromptDoubleResult GetDistance(PromptDistanceOptions options)
        {
            PromptingForDistance?.Invoke(this, new PromptDistanceOptionsEventArgs(options));
            var r = ReadDouble(options, options.UseBasePoint ? options.BasePoint : (Point3d?)null, false);
            PromptedForDistance?.Invoke(this, new PromptDoubleResultEventArgs(r));
            return r;
        }

        public PromptDoubleResult GetAngle(string message) => GetAngle(new PromptAngleOptions(message));

        public PromptDoubleResult GetAngle(PromptAngleOptions options)
        {
            PromptingForAngle?.Invoke(this, new PromptAngleOptionsEventArgs(options));
            var r = ReadDouble(options, options.UseBasePoint ? options.BasePoint : (Point3d?)null, true);
            if (r.Status == PromptStatus.OK) Application.SetSystemVariable("LASTANGLE", r.Value);
            PromptedForAngle?.Invoke(this, new PromptDoubleResultEventArgs(r));
            return r;
        }

        private PromptDoubleResult ReadDouble(PromptDoubleOptions o, Point3d? basePoint = null, bool angle = false)
        {
            Prompt(o.Message);
            while (true)
            {
                var input = Next();
                if (StatusOf(input) is PromptStatus s) return new PromptDoubleResult(s, "", 0);
                double? v = null;
                if (input is double d) v = d;
                else if (input is int i) v = i;
                else if (input is Point3d p && basePoint.HasValue)
                    v = angle ? Math.Atan2(p.Y - basePoint.Value.Y, p.X - basePoint.Value.X) : basePoint.Value.DistanceTo(p);
                else if (input is string str)
                {
                    if (str.Length == 0)
                    {
                        if (o.UseDefaultValue) return new PromptDoubleResult(PromptStatus.OK, "", o.DefaultValue);
                        if (o.AllowNone) return new PromptDoubleResult(PromptStatus.None, "", 0);
                        continue;
                    }
                    if (o.Keywords.Match(str) is Keyword kw) return new PromptDoubleResult(PromptStatus.Keyword, kw.GlobalName, 0);
                    // Typed angles are always read as degrees here; the CAD system reads them in
                    // the drawing's angle units and base direction.
                    if (double.TryParse(str, out var parsed)) v = angle ? parsed * Math.PI / 180 : parsed;
                }
                if (v == null) { Transcript.Append("\nRequires a number."); continue; }
                if (!o.AllowZero && v.Value == 0) { Transcript.Append("\nValue must be nonzero."); continue; }
                if (!o.AllowNegative && v.Value < 0) { Transcript.Append("\nValue must be positive."); continue; }
                return new PromptDoubleResult(PromptStatus.OK, "", v.Value);
            }
        }

        public PromptIntegerResult GetInteger(string message) => GetInteger(new PromptIntegerOptions(message));

        public PromptIntegerResult GetInteger(PromptIntegerOptions o)
        {
            PromptingForInteger?.Invoke(this, new PromptIntegerOptionsEventArgs(o));
            Prompt(o.Message);
            PromptIntegerResult r = null;
            while (r == null)
            {
                var input = Next();
                if (StatusOf(input) is PromptStatus s) { r = new PromptIntegerResult(s, "", 0); break; }
                int? v = input is int i ? i : input is string str && int.TryParse(str, out var parsed) ? parsed : (int?)null;
                if (input is string e && e.Length == 0)
                {
                    if (o.UseDefaultValue) r = new PromptIntegerResult(PromptStatus.OK, "", o.DefaultValue);
                    else if (o.AllowNone) r = new PromptIntegerResult(PromptStatus.None, "", 0);
                    continue;
                }
                if (input is string k && o.Keywords.Match(k) is Keyword kw) { r = new PromptIntegerResult(PromptStatus.Keyword, kw.GlobalName, 0); break; }
                if (v == null || v < o.LowerLimit || v > o.UpperLimit) { Transcript.Append("\nRequires an integer in range."); continue; }
                r = new PromptIntegerResult(PromptStatus.OK, "", v.Value);
            }
            PromptedForInteger?.Invoke(this, new PromptIntegerResultEventArgs(r));
            return r;
        }

        // ---- dragging ----

        public PromptResult Drag(Jig jig)
        {
            Dragging?.Invoke(this, new DraggingEventArgs(""));
            var prompts = new JigPrompts(this);
            _lastJigStatus = PromptStatus.OK;
            var status = jig.RunSampler(prompts);
            PromptResult r;
            if (status == SamplerStatus.Cancel) r = new PromptResult(_lastJigStatus == PromptStatus.OK ? PromptStatus.Cancel : _lastJigStatus, "");
            else
            {
                jig.Show();
                r = new PromptResult(_lastJigStatus, _lastJigString);
            }
            DraggingEnded?.Invoke(this, new DraggingEndedEventArgs(r.Status, new Vector3d()));
            return r;
        }

        public PromptPointResult Drag(PromptDragOptions options)
        {
            Dragging?.Invoke(this, new DraggingEventArgs(options.Message));
            var r = ReadPoint(options.Message, options.Keywords, options.AllowNone);
            if (r.Status == PromptStatus.OK)
            {
                var m = Matrix3d.Identity;
                options.Callback?.Invoke(r.Value, ref m);
            }
            DraggingEnded?.Invoke(this, new DraggingEndedEventArgs(r.Status, r.Value - Point3d.Origin));
            return r;
        }

        private PromptStatus _lastJigStatus;
        private string _lastJigString = "";

        internal PromptPointResult AcquirePoint(JigPromptPointOptions o)
        {
            var r = ReadPoint(o.Message, o.Keywords, (o.UserInputControls & UserInputControls.NullResponseAccepted) != 0);
            _lastJigStatus = r.Status; _lastJigString = r.StringResult;
            return r;
        }

        internal PromptDoubleResult AcquireDouble(JigPromptOptions o, double defaultValue)
        {
            var d = new PromptDoubleOptions(o.Message) { AllowNone = (o.UserInputControls & UserInputControls.NullResponseAccepted) != 0, DefaultValue = defaultValue };
            foreach (Keyword k in o.Keywords) d.Keywords.Add(k.GlobalName, k.LocalName, k.DisplayName);
            var r = ReadDouble(d, o.UseBasePoint ? o.BasePoint : (Point3d?)null, o is JigPromptAngleOptions);
            _lastJigStatus = r.Status; _lastJigString = r.StringResult;
            return r;
        }

        internal PromptResult AcquireString(JigPromptStringOptions o)
        {
            Prompt(o.Message);
            var input = Next();
            var r = input is string s ? new PromptResult(PromptStatus.OK, s) : new PromptResult(StatusOf(input) ?? PromptStatus.Cancel, "");
            _lastJigStatus = r.Status; _lastJigString = r.StringResult;
            return r;
        }

        /// <summary>
        /// Boundary around the seed point: the smallest closed curve (circle or closed polyline) of
        /// the current space that encloses it, and with islands the closed curves directly inside it.
        /// Gives copies, not in the drawing; empty when nothing encloses the point.
        /// </summary>
        public DBObjectCollection TraceBoundary(Point3d seedPoint, bool detectIslands)
        {
            var res = new DBObjectCollection();
            var db = Document.Database;
            var closed = new List<Curve>();
            // Only circles and closed polylines count as boundaries; the CAD system also traces
            // areas closed by lines, arcs and crossing objects.
            foreach (ObjectId id in (BlockTableRecord)db.CurrentSpaceId.Target)
                if (id.Target is Circle c) closed.Add(c);
                else if (id.Target is Polyline p && p.Closed) closed.Add(p);
            var around = closed.Where(c => Encloses(c, seedPoint)).OrderBy(c => c.Area).FirstOrDefault();
            if (around == null) return res;
            res.Add((DBObject)around.Clone());
            if (!detectIslands) return res;
            var inner = closed.Where(c => c != around && !Encloses(c, seedPoint) && Encloses(around, Inside(c)) && c.Area < around.Area).ToList();
            // Only islands not inside another island.
            foreach (var c in inner.Where(c => !inner.Any(o => o != c && o.Area > c.Area && Encloses(o, Inside(c)))))
                res.Add((DBObject)c.Clone());
            return res;
        }

        private static Point3d Inside(Curve c) => c is Circle ci ? ci.Center : c.StartPoint;

        private static bool Encloses(Curve c, Point3d p)
        {
            if (c is Circle ci) return ci.Center.DistanceTo(p) < ci.Radius;
            return ((Polyline)c).Encloses(p);
        }

        // ---- commands and screen ----

        /// <summary>Runs a built-in command by its arguments; the stand-in notes it in the transcript.</summary>
        public void Command(params object[] parameter)
        {
            Transcript.Append("\nCommand: " + string.Join(" ", parameter.Select(p => Convert.ToString(p))));
        }

        /// <summary>
        /// Both do nothing here; in the CAD system they redraw or regenerate the display.
        /// </summary>
        public void UpdateScreen() { }
        public void Regen() { }

        /// <summary>
        /// All three ignore their argument and return a new interaction; the CAD system hides the
        /// given window until the interaction is disposed.
        /// </summary>
        public EditorUserInteraction StartUserInteraction(System.Windows.Forms.Control modalForm) => new EditorUserInteraction();
        public EditorUserInteraction StartUserInteraction(System.Windows.Window window) => new EditorUserInteraction();
        public EditorUserInteraction StartUserInteraction(IntPtr hwnd) => new EditorUserInteraction();
    }
}
