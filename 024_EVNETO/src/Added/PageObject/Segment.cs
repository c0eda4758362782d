using System;
using System.Collections.Generic;
using System.Linq;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 配線セグメント: one straight piece of a wire (a line), or the arc of a jump where it crosses
    /// another wire. Its extended data links it to the segments before and after it and holds the
    /// wire number, the wire number symbol showing it, the signal and whether this segment carries
    /// the wire's number. Delete marks it; AppSave then erases the entity.
    /// </summary>
    public class Segment : Symbol, WireElement
    {
        private const string KeyFromHandle = "FromHandle";
        private const string KeyToHandle = "ToHandle";
        private const string KeyJump = "IsJump";
        private const string KeyWireNo = "WireNo";
        private const string KeyWireNoSymbolHandle = "WireNoSymbolHandle";
        private const string KeySignalCode = "SignalCode";
        private const string KeyWireNoPrimary = "IsWireNoPrimary";

        private Point3d _from;
        private Point3d _to;
        private string _fromHandle = string.Empty;
        private string _toHandle = string.Empty;
        private string _wireNo;
        private string _wireNoSymbolHandle;
        private string _signalCode = string.Empty;

        public Segment(ObjectId objId, long pageNodeId) : base(objId)
        {
            PageNodeId = pageNodeId;
        }

        public Segment(string handle, long pageNodeId) : base(handle)
        {
            PageNodeId = pageNodeId;
        }

        public long PageNodeId { get; private set; }

        /// <summary>An arc where the wire jumps over another one.</summary>
        public bool IsJumpSegment { get; private set; }

        /// <summary>This segment is the one of its wire that carries the wire number.</summary>
        public bool IsWireNoPrimary { get; set; }

        #region 作成

        /// <summary>Draws a new segment (a line on the current layer) from one point to another, given in the user coordinate system.</summary>
        public static Segment CreateSegment(Transaction tr, Database db, Matrix3d ucs, Point3d from, Point3d to, long pageNodeId)
        {
            var line = new Line(from.TransformBy(ucs), to.TransformBy(ucs));
            var id = DwgInfoUtils.AddDatabaseEntity(tr, db, line);
            var segment = new Segment(id, pageNodeId);
            segment.AppSave(tr, db);
            segment.AppLoad(tr, db);
            return segment;
        }

        /// <summary>
        /// Makes the arc entity a jump segment between the two segments it joins (before, then after).
        /// </summary>
        public static Segment CreateJumpSegment(ObjectId arcId, Segment before, Segment after)
        {
            var segment = new Segment(arcId, before.PageNodeId)
            {
                IsJumpSegment = true,
                _signalCode = before._signalCode,
                _wireNo = before._wireNo,
            };
            segment.SetFromSegment(before);
            segment.SetToSegment(after);
            before.SetToSegment(segment);
            after.SetFromSegment(segment);
            return segment;
        }

        #endregion

        #region Symbol

        public override bool AppLoad(Transaction tran, Database db)
        {
            if (!IsValid(db))
            {
                return false;
            }
            var curve = GetDBObject(tran, db, OpenMode.ForRead) as Curve;
            if (curve == null)
            {
                return false;
            }
            _from = curve.StartPoint;
            _to = curve.EndPoint;
            return InternalAppLoad(curve, GetType().Name);
        }

        public override bool AppSave(Transaction tran, Database db)
        {
            return InternalAppSave(tran, db, CreateXData());
        }

        protected override ResultBuffer CreateXData()
        {
            var io = new SymbolXDataIO { AppName = GetType().Name };
            io.SetAsString(KeyFromHandle, _fromHandle ?? string.Empty);
            io.SetAsString(KeyToHandle, _toHandle ?? string.Empty);
            io.SetAsBool(KeyJump, IsJumpSegment);
            io.SetAsString(KeyWireNo, _wireNo ?? string.Empty);
            io.SetAsString(KeyWireNoSymbolHandle, _wireNoSymbolHandle ?? string.Empty);
            io.SetAsString(KeySignalCode, _signalCode ?? string.Empty);
            io.SetAsBool(KeyWireNoPrimary, IsWireNoPrimary);
            var rb = new ResultBuffer();
            io.WriteBuffer(rb);
            return rb;
        }

        protected override void OnAppLoad(Entity ent)
        {
            var rb = ent.GetXDataForApplication(GetType().Name);
            if (rb == null)
            {
                return;
            }
            var io = new SymbolXDataIO { AppName = GetType().Name };
            io.ReadBuffer(rb);
            _fromHandle = io.GetAsString(KeyFromHandle, string.Empty);
            _toHandle = io.GetAsString(KeyToHandle, string.Empty);
            IsJumpSegment = io.GetAsBool(KeyJump, false);
            _wireNo = NullIfEmpty(io.GetAsString(KeyWireNo, string.Empty));
            _wireNoSymbolHandle = NullIfEmpty(io.GetAsString(KeyWireNoSymbolHandle, string.Empty));
            _signalCode = io.GetAsString(KeySignalCode, string.Empty);
            IsWireNoPrimary = io.GetAsBool(KeyWireNoPrimary, false);
        }

        private static string NullIfEmpty(string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }

        #endregion

        #region 形状

        public Point3d GetFromPoint()
        {
            return _from;
        }

        public Point3d GetToPoint()
        {
            return _to;
        }

        public Point3d GetMidPoint()
        {
            return _from + (_to - _from) * 0.5;
        }

        /// <summary>Angle of the segment from its start to its end, in radians from the X axis.</summary>
        public double GetAngle()
        {
            return Math.Atan2(_to.Y - _from.Y, _to.X - _from.X);
        }

        public bool IsHorizontal()
        {
            return MathUtility.IsEqualRealPoint(_from.Y, _to.Y);
        }

        public bool IsVertical()
        {
            return MathUtility.IsEqualRealPoint(_from.X, _to.X);
        }

        public bool IsOblique()
        {
            return !IsHorizontal() && !IsVertical();
        }

        public LineSegment3d GetAsLineSegment3d()
        {
            return new LineSegment3d(_from, _to);
        }

        public Extents3d GetBound()
        {
            var ext = new Extents3d(_from, _from);
            ext.AddPoint(_to);
            return ext;
        }

        public Extents3d GetWireBounds()
        {
            return GetBound();
        }

        public Point3d GetClosestPointTo(Point3d point, bool extend = false)
        {
            if (extend)
            {
                return new Line3d(_from, _to).GetClosestPointTo(point).Point;
            }
            return GetAsLineSegment3d().GetClosestPointTo(point).Point;
        }

        /// <summary>
        /// Moves the ends of the line (a null end stays) and keeps the new points.
        /// </summary>
        public void SetPoints(Transaction tr, Database db, Point3d? from, Point3d? to = null)
        {
            var curve = GetDBObject(tr, db, OpenMode.ForWrite) as Curve;
            if (from.HasValue)
            {
                _from = from.Value;
                if (curve != null)
                {
                    curve.StartPoint = from.Value;
                }
            }
            if (to.HasValue)
            {
                _to = to.Value;
                if (curve != null)
                {
                    curve.EndPoint = to.Value;
                }
            }
        }

        /// <summary>
        /// Cuts the segment back to the point where a symbol's connection point facing the given
        /// direction meets it: the part on the symbol's side is removed. False when the point is
        /// not inside the segment.
        /// </summary>
        public bool Trim(Transaction tr, Database db, Point3d point, Direction direction)
        {
            var onSegment = GetAsLineSegment3d().GetClosestPointTo(point).Point;
            if (onSegment.DistanceTo(point) > MathUtility.PointTolerance
                || point.IsEqualTo(_from) || point.IsEqualTo(_to))
            {
                return false;
            }
            // The symbol lies on the side its connection point faces away from.
            var outward = direction == Direction.Left ? -Vector3d.XAxis
                : direction == Direction.Right ? Vector3d.XAxis
                : direction == Direction.Top ? Vector3d.YAxis
                : -Vector3d.YAxis;
            bool fromIsOutside = (_from - point).DotProduct(outward) > 0;
            if (fromIsOutside)
            {
                SetPoints(tr, db, null, point);
            }
            else
            {
                SetPoints(tr, db, point, null);
            }
            return true;
        }

        /// <summary>
        /// Cuts the stretch between the two points out of the segment: this segment keeps the
        /// piece at its start, a new segment (same wire) takes the piece at its end. With
        /// fromToOrder false the points are taken end first. Returns the pieces, or null when the
        /// points are not both inside the segment.
        /// </summary>
        public IList<Segment> Trim(Transaction tr, Database db, Matrix3d ucs, Point3d fromTrim, Point3d toTrim, bool fromToOrder)
        {
            var line = GetAsLineSegment3d();
            if (line.GetClosestPointTo(fromTrim).Point.DistanceTo(fromTrim) > MathUtility.PointTolerance
                || line.GetClosestPointTo(toTrim).Point.DistanceTo(toTrim) > MathUtility.PointTolerance)
            {
                return null;
            }
            var a = fromToOrder ? fromTrim : toTrim;
            var b = fromToOrder ? toTrim : fromTrim;
            if (_from.DistanceTo(a) > _from.DistanceTo(b))
            {
                var t = a; a = b; b = t;
            }
            var end = _to;
            var pieces = new List<Segment>();
            if (!_from.IsEqualTo(a))
            {
                SetPoints(tr, db, null, a);
                AppSave(tr, db);
                pieces.Add(this);
            }
            else
            {
                Delete();
                AppSave(tr, db);
            }
            if (!b.IsEqualTo(end))
            {
                var second = CreateSegment(tr, db, Matrix3d.Identity, b, end, PageNodeId);
                second._signalCode = _signalCode;
                second.SetToSegment(null);
                second._toHandle = _toHandle;
                second.AppSave(tr, db);
                pieces.Add(second);
            }
            return pieces;
        }

        /// <summary>
        /// Joins the other segment to this one when both lie on one line and touch: this segment
        /// then reaches over both and the other is deleted. Returns the joined segment, or null.
        /// </summary>
        public IList<Segment> Join(Transaction tr, Database db, Segment other)
        {
            bool sameLine = (IsHorizontal() && other.IsHorizontal() && MathUtility.IsEqualRealPoint(_from.Y, other._from.Y))
                || (IsVertical() && other.IsVertical() && MathUtility.IsEqualRealPoint(_from.X, other._from.X));
            bool touch = _to.IsEqualTo(other._from) || _from.IsEqualTo(other._to) || _to.IsEqualTo(other._to) || _from.IsEqualTo(other._from);
            if (!sameLine || !touch)
            {
                return null;
            }
            var points = new[] { _from, _to, other._from, other._to };
            var ordered = IsHorizontal() ? points.OrderBy(p => p.X).ToArray() : points.OrderBy(p => p.Y).ToArray();
            bool forward = IsHorizontal() ? _from.X <= _to.X : _from.Y <= _to.Y;
            SetPoints(tr, db, forward ? ordered[0] : ordered[3], forward ? ordered[3] : ordered[0]);
            AppSave(tr, db);
            other.Delete();
            other.AppSave(tr, db);
            return new List<Segment> { this };
        }

        #endregion

        #region 接続

        public bool SetFromSegment(Segment segment)
        {
            _fromHandle = segment?.Handle ?? string.Empty;
            return true;
        }

        public bool SetToSegment(Segment segment)
        {
            _toHandle = segment?.Handle ?? string.Empty;
            return true;
        }

        /// <summary>The segment before this one, read from the drawing (null when none).</summary>
        public Segment GetFromSegment(Transaction tr, Database db)
        {
            return Load(tr, db, _fromHandle);
        }

        /// <summary>The segment after this one, read from the drawing (null when none).</summary>
        public Segment GetToSegment(Transaction tr, Database db)
        {
            return Load(tr, db, _toHandle);
        }

        private Segment Load(Transaction tr, Database db, string handle)
        {
            if (string.IsNullOrEmpty(handle))
            {
                return null;
            }
            var segment = new Segment(handle, PageNodeId);
            return segment.AppLoad(tr, db) ? segment : null;
        }

        /// <summary>True when the two segments run in the same or opposite direction.</summary>
        public bool IsParalle(Segment other)
        {
            var a = (_to - _from);
            var b = (other._to - other._from);
            return a.Length > 0 && b.Length > 0 && a.GetNormal().CrossProduct(b.GetNormal()).Length <= 1e-9;
        }

        public string GetFromHandle()
        {
            return _fromHandle;
        }

        public string GetToHandle()
        {
            return _toHandle;
        }

        #endregion

        #region WireElement

        public Symbol GetSymbol(Transaction tran, Database db)
        {
            return this;
        }

        /// <summary>Null for a wire without a code, as other wire elements give (wires with one code are one line).</summary>
        public string GetSignalCode()
        {
            return string.IsNullOrEmpty(_signalCode) ? null : _signalCode;
        }

        public int GetLinkCount()
        {
            return 1;
        }

        public WireElementLink GetLink(int index)
        {
            if (index != 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            return new WireElementLinkImpl(_from, _to, 0);
        }

        public IEnumerable<WireElementLink> GetLinks()
        {
            yield return GetLink(0);
        }

        public void SetWireNo(string wireNo)
        {
            _wireNo = wireNo;
        }

        public string GetWireNo()
        {
            return _wireNo;
        }

        public void SetWireNoSymbol(Transaction tr, Database db, WireNoSymbol wireNoSymbol)
        {
            if (wireNoSymbol == null)
            {
                _wireNoSymbolHandle = null;
                SetWireNo(null);
                return;
            }
            _wireNoSymbolHandle = wireNoSymbol.Handle;
            SetWireNo(wireNoSymbol.GetWireNo(db));
        }

        public WireNoSymbol GetWireNoSymbol(Transaction tr, Database db)
        {
            if (string.IsNullOrEmpty(_wireNoSymbolHandle))
            {
                return null;
            }
            var symbol = new WireNoSymbol(_wireNoSymbolHandle);
            return symbol.AppLoad(tr, db) ? symbol : null;
        }

        public string GetWireNoSymbolHandle()
        {
            return _wireNoSymbolHandle;
        }

        #endregion
    }
}
