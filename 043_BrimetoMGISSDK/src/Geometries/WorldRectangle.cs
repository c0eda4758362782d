/*
 * An axis-aligned rectangle in world coordinates whose _set flag separates an empty rectangle from
 * a real one. Set reorders swapped bounds, and AddPoint grows the box point by point, starting
 * from the first point. Union and Intersect combine rectangles in place; their static forms work
 * on a copy of the first argument. Contains, Move, CenterAt, Resize and AddMargin throw when the
 * rectangle is unset, while IntersectsWith, Intersect and Union treat an unset side as empty.
 * Edges are inclusive throughout, so touching rectangles intersect.
 */
using System;
using System.Collections.Generic;
using Brimeto.MGISSDK.Utilities;

namespace Brimeto.MGISSDK.Geometries
{
    public class WorldRectangle
    {
        private double _minX;
        private double _minY;
        private double _maxX;
        private double _maxY;
        /// <summary>
        /// Marks whether the bounds mean anything. The combining methods ignore the bounds of an
        /// unset rectangle, and the checked methods throw on it.
        /// </summary>
        private bool _set;

        public WorldRectangle()
        {
            _set = false;
        }

        public WorldRectangle(double xMin, double yMin, double xMax, double yMax)
        {
            Set(xMin, yMin, xMax, yMax);
        }

        public WorldRectangle(WorldRectangle wr)
        {
            // Copies all five fields, including the flag, so a copy of an unset rectangle is also
            // unset.
            _minX = wr._minX;
            _minY = wr._minY;
            _maxX = wr._maxX;
            _maxY = wr._maxY;
            _set = wr._set;
        }

        public double MinX
        {
            get { return _minX; }
        }

        public double MinY
        {
            get { return _minY; }
        }

        public double MaxX
        {
            get { return _maxX; }
        }

        public double MaxY
        {
            get { return _maxY; }
        }

        public double Width
        {
            get { return _maxX - _minX; }
        }

        public double Height
        {
            get { return _maxY - _minY; }
        }

        public Coordinate Min
        {
            get { return new Coordinate(_minX, _minY); }
        }

        public Coordinate Max
        {
            get { return new Coordinate(_maxX, _maxY); }
        }

        public Coordinate Center
        {
            get { return new Coordinate((_minX + _maxX) / 2.0, (_minY + _maxY) / 2.0); }
        }

        public bool IsSet
        {
            get { return _set; }
            set { _set = value; }
        }


        public void Set(double xMin, double yMin, double xMax, double yMax)
        {
            _minX = xMin;
            _minY = yMin;
            _maxX = xMax;
            _maxY = yMax;
            _set = true;

            // Swapped bounds are reordered, so Set(5, 1, 2, 3) stores minX 2, maxX 5, minY 1 and
            // maxY 3.
            if (_minX > _maxX)
            {
                double dtmp = _minX;
                _minX = _maxX;
                _maxX = dtmp;
            }
            if (_minY > _maxY)
            {
                double dtmp = _minY;
                _minY = _maxY;
                _maxY = dtmp;
            }
        }

        public void Set(WorldRectangle wr)
        {
            Set(wr.MinX, wr.MinY, wr.MaxX, wr.MaxY);
        }

        public void AddPoint(double x, double y)
        {
            if (_set)
            {
                if (x < _minX)
                {
                    _minX = x;
                }

                if (x > _maxX)
                {
                    _maxX = x;
                }

                if (y < _minY)
                {
                    _minY = y;
                }

                if (y > _maxY)
                {
                    _maxY = y;
                }
            }
            else
            {
                // The first point gives a zero-size box at that point; later points only widen it.
                _minX = _maxX = x;
                _minY = _maxY = y;
                _set = true;
            }
        }


        public void AddPoint(Coordinate coord)
        {
            AddPoint(coord.X, coord.Y);
        }

        public void AddList(List<Coordinate> coordinatesToAdd)
        {
            foreach (Coordinate coordinate in coordinatesToAdd)
            {
                AddPoint(coordinate.X, coordinate.Y);
            }
        }

        public void Resize(double ratio)
        {
            if (ratio < 0)
            {
                throw new ArgumentException("Resize ratio cannot be negative");
            }

            if (!_set)
            {
                throw new Exception("Rectangle is not set");
            }

            // A zero-size rectangle, such as one built from a single AddPoint, is refused with a
            // plain Exception.
            if (0 == Height || 0 == Width)
            {
                throw new Exception("Rectangle cannot be resized");
            }

            // Scales width and height by ratio around the unchanged centre. Example: 0..10 × 0..4
            // with ratio 2 becomes -5..15 × -2..6; ratio 0 collapses it to the centre point.
            double width = _maxX - _minX;
            double height = _maxY - _minY;
            double newWidth = width * ratio;
            double newHeight = height * ratio;

            double centerX = (_minX + _maxX) / 2;
            double centerY = (_minY + _maxY) / 2;

            _minX = centerX - newWidth / 2;
            _maxX = centerX + newWidth / 2;

            _minY = centerY - newHeight / 2;
            _maxY = centerY + newHeight / 2;
        }

        public void AddMargin(double margin)
        {
            if (margin < 0)
            {
                throw new ArgumentException("Margin cannot be negative");
            }

            if (!_set)
            {
                throw new Exception("Rectangle is not set");
            }

            // The margin is added on every side, so width and height each grow by twice the
            // margin.
            _minX -= margin;
            _maxX += margin;
            _minY -= margin;
            _maxY += margin;
        }

        public void Move(double dx, double dy)
        {
            if (!_set)
            {
                throw new WorldRectangleNotSetException();
            }

            _minX += dx;
            _maxX += dx;

            _minY += dy;
            _maxY += dy;
        }

        public void CenterAt(double x, double y)
        {
            if (!_set)
            {
                throw new WorldRectangleNotSetException();
            }

            // Shifts by the offset between the current and the requested centre, so width and
            // height stay the same.
            Coordinate myCenter = Center;
            double dx = x - myCenter.X;
            double dy = y - myCenter.Y;

            _minX += dx;
            _maxX += dx;

            _minY += dy;
            _maxY += dy;
        }

        public void CenterAt(Coordinate coord)
        {
            CenterAt(coord.X, coord.Y);
        }

        public bool Contains(double x, double y)
        {
            if (!_set)
            {
                throw new WorldRectangleNotSetException();
            }

            // Bounds are inclusive: points on an edge count as inside.
            return x >= _minX && x <= _maxX &&
                   y >= _minY && y <= _maxY;
        }

        public bool Contains(Coordinate coord)
        {
            if (!_set)
            {
                throw new WorldRectangleNotSetException();
            }

            return (coord.X >= _minX) && (coord.X <= _maxX) && (coord.Y >= _minY) && (coord.Y <= _maxY);
        }

        public bool Contains(WorldRectangle rect)
        {
            if (!_set || !rect.IsSet)
            {
                throw new WorldRectangleNotSetException();
            }

            // Testing the two opposite corners is enough because both rectangles are axis-aligned.
            return Contains(rect.MinX, rect.MinY) && Contains(rect.MaxX, rect.MaxY);
        }

        public bool Intersect(WorldRectangle other)
        {
            bool intersect = false;

            if (IsSet && other.IsSet)
            {
                double px1 = Math.Max(_minX, other._minX);
                double py1 = Math.Max(_minY, other._minY);
                double px2 = Math.Min(_maxX, other._maxX);
                double py2 = Math.Min(_maxY, other._maxY);

                // <= lets rectangles that only share an edge or a corner intersect, which leaves a
                // zero-width or zero-height result.
                if ((px1 <= px2) && (py1 <= py2))
                {
                    Set(px1, py1, px2, py2);
                    intersect = true;
                }
            }

            if (!intersect)
            {
                // If there is no overlap, or either side is unset, this rectangle becomes unset;
                // its stored bounds are left as they were.
                IsSet = false;
            }

            return intersect;
        }

        public static WorldRectangle Intersect(WorldRectangle a, WorldRectangle b)
        {
            // The copy leaves a unchanged; only the result is intersected.
            WorldRectangle result = new WorldRectangle(a);
            result.Intersect(b);
            return result;
        }

        public bool IntersectsWith(WorldRectangle other)
        {
            bool intersect = false;

            if (IsSet && other.IsSet)
            {
                double px1 = Math.Max(_minX, other._minX);
                double py1 = Math.Max(_minY, other._minY);
                double px2 = Math.Min(_maxX, other._maxX);
                double py2 = Math.Min(_maxY, other._maxY);

                // Same overlap test as Intersect, but both rectangles stay unchanged; an unset
                // side gives false.
                if ((px1 <= px2) && (py1 <= py2))
                {
                    intersect = true;
                }
            }

            return intersect;
        }

        public void Union(WorldRectangle other)
        {
            if (other.IsSet)
            {
                // An unset rectangle simply takes the other's bounds; an unset other leaves this
                // one unchanged.
                if (!IsSet)
                {
                    Set(other._minX, other._minY, other._maxX, other._maxY);
                    return;
                }
                _minX = Math.Min(_minX, other._minX);
                _minY = Math.Min(_minY, other._minY);
                _maxX = Math.Max(_maxX, other._maxX);
                _maxY = Math.Max(_maxY, other._maxY);
            }
        }

        public static WorldRectangle Union(WorldRectangle a, WorldRectangle b)
        {
            WorldRectangle result = new WorldRectangle(a);
            result.Union(b);
            return result;
        }

        public override string ToString()
        {
            if (!IsSet)
            {
                return "Not set";
            }
            return String.Format("minX = {0}, minY = {1}, maxX = {2}, maxY = {3}", _minX, _minY, _maxX, _maxY);
        }

        public bool IsEqual(WorldRectangle other)
        {
            // Compares the flag and all four bounds exactly, so two unset rectangles with
            // different leftover bounds are not equal.
            return _set == other._set && _minX == other._minX && _minY == other._minY && _maxX == other._maxX && _maxY == other._maxY;
        }
    }
}
